/*
 * Describes an update of a vendor record for the connector's routing layer. The class attribute
 * registers a routing key, GetActionMetadata reports that key with a display name, the Update
 * action type and the vendor parent, and GetFields returns the input fields a caller can fill.
 * Neither method reads the MetadataRequest it is given, so each request gets the same answer. Each
 * field has an I_v-prefixed ID, a display label and a type string taken with nameof from a
 * FieldType member, so the string follows the enum member's name. Choice fields list their allowed
 * codes as string Ids, each paired with a label.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// The routing key in this attribute has to equal the ActionId set in GetActionMetadata. It sits
/// under the same "pm-vendor" parent as the project-accounting and address update actions.
/// </summary>
[EntityActionAttribute("taUpdateCreateVendorRcd-update", "pm-vendor")]
public class UpdateVendorAction : GpBaseAction {
    /// <summary>
    /// There is no await inside, so this returns a constant description of the action. Name is the
    /// label shown to the user, while ActionId is what routing matches on.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // A new ActionMetadata is built on each call, so a caller that edits the returned object
        // does not change what later requests receive. Nothing in this class compares this
        // ActionId with the attribute's key, so the two literals must be kept identical by hand.
        return new ActionMetadata
        {
            ActionId = "taUpdateCreateVendorRcd-update",
            Name = "Update vendor",
            ActionType = ActionType.Update,
            ParentEntityId = "pm-vendor"
        };
    }

    /// <summary>
    /// Several choice lists use a code that depends on another field. Credit limit 2 (Amount) goes
    /// with the credit limit dollar field. Writeoff 2 (Maximum) goes with the maximum write-off
    /// amount. Minimum payment type 1 and 2 go with the percent and dollar fields. Maximum invoice
    /// 1 goes with the maximum invoice dollar. Codes start at 0 for some fields (Hold, Minimum
    /// payment type) and at 1 for others (Vendor status, 1099 type, Free on board), so a list
    /// cannot be assumed to begin at 0. The history flags are Boolean, but Keep GL dist history is
    /// a 0/1 Choice instead, and "Roll down vendor class settings" is a plain Integer with no list.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Account fields end in ACTNUMST and take the account number as a String, not a numeric
        // index. Grace periods and the 1099 box number are Integers. Amounts and the trade
        // discount are Decimals.
        return new List<FieldMetadata>
        {
            new FieldMetadata { FieldId = "I_vVENDORID", Name = "Vendor ID", Type = nameof(FieldType.String) },

            new FieldMetadata { FieldId = "I_vVENDNAME", Name = "Vendor name", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vVENDSHNM", Name = "Vendor short name", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vVNDCHKNM", Name = "Vendor check name", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vHOLD", Name = "Hold", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Not on hold"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Hold"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vVENDSTTS", Name = "Vendor status", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "1", Name = "Active"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Inactive"  },
                    
                    new FieldListItemMetadata { Id = "3", Name = "Temporary"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vVNDCLSID", Name = "Vendor class ID", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vVADDCDPR", Name = "Vendor address code - primary", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vVNDCNTCT", Name = "Vendor contact", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vADDRESS1", Name = "Address 1", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vADDRESS2", Name = "Address 2", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vADDRESS3", Name = "Address 3", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vCITY", Name = "City", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vSTATE", Name = "State", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vZIPCODE", Name = "Zip code", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vCCode", Name = "Country code", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vCOUNTRY", Name = "Country", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPHNUMBR1", Name = "Phone number 1", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPHNUMBR2", Name = "Phone number 2", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPHNUMBR3", Name = "Phone 3", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vFAXNUMBR", Name = "Fax number", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vTAXSCHID", Name = "Tax schedule ID", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vSHIPMTHD", Name = "Shipping method", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUPSZONE", Name = "UPS zone", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vVADCDPAD", Name = "Vendor address code - purchase address", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vVADCDTRO", Name = "Vendor address code - remit to", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vVADCDSFR", Name = "Vendor address code - ship from", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vACNMVNDR", Name = "Account number with vendor", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vCOMMENT1", Name = "Comment1", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vCOMMENT2", Name = "Comment2", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vNOTETEXT", Name = "Notes for the dimension code", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vCURNCYID", Name = "Currency ID", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vRATETPID", Name = "Rate type ID", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPYMTRMID", Name = "Payment terms ID", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vDISGRPER", Name = "Discount grace period", Type = nameof(FieldType.Integer) },
            new FieldMetadata { FieldId = "I_vDUEGRPER", Name = "Due date grace period", Type = nameof(FieldType.Integer) },
            new FieldMetadata { FieldId = "I_vPYMNTPRI", Name = "Payment priority", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vMINORDER", Name = "Minimum order", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vTRDDISCT", Name = "Trade discount", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vTXIDNMBR", Name = "Tax ID number", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vTXRGNNUM", Name = "Tax registration number", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vCHEKBKID", Name = "Checkbook ID", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSERDEF1", Name = "User defined 1", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSERDEF2", Name = "User defined 2", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vTEN99TYPE", Name = "1099 type", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "1", Name = "Not a 1099 vendor"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Dividend"  },
                    
                    new FieldListItemMetadata { Id = "3", Name = "Interest"  },
                    
                    new FieldListItemMetadata { Id = "4", Name = "Miscellaneous"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vTEN99BOXNUMBER", Name = "1099 box number", Type = nameof(FieldType.Integer) },
            new FieldMetadata { FieldId = "I_vFREEONBOARD", Name = "Free on board", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "1", Name = "None"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Origin"  },
                    
                    new FieldListItemMetadata { Id = "3", Name = "Destination"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vUSERLANG", Name = "User language ID", Type = nameof(FieldType.Integer) },
            new FieldMetadata { FieldId = "I_vMINPYTYP", Name = "Minimum payment type", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "No minimum"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Percent"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Amount"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vMINPYDLR", Name = "Minimum payment dollar", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vMINPYPCT", Name = "Minimum payment percent", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vMXIAFVND", Name = "Maximum invoice amount for vendors", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "No maximum"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Amount"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vMAXINDLR", Name = "Maximum invoice dollar", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vCREDTLMT", Name = "Credit limit", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "No credit"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Unlimited"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Amount"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vCRLMTDLR", Name = "Credit limit dollar", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vWRITEOFF", Name = "Writeoff", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Not allowed"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Unlimited"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Maximum"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vMXWOFAMT", Name = "Maximum write off amount", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vRevalue_Vendor", Name = "Revalue vendor", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Do not revalue"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Revalue"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vPost_Results_To", Name = "Post results to", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Payable/discount account"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Purchasing offset account"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vKPCALHST", Name = "Keep calendar history", Type = nameof(FieldType.Boolean) },
            new FieldMetadata { FieldId = "I_vKPERHIST", Name = "Keep period history", Type = nameof(FieldType.Boolean) },
            new FieldMetadata { FieldId = "I_vKPTRXHST", Name = "Keep trx history", Type = nameof(FieldType.Boolean) },
            new FieldMetadata { FieldId = "I_vKGLDSTHS", Name = "Keep GL dist history", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Do not maintain"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Maintain"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vPTCSHACF", Name = "Post to cash account from", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Checkbook"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Vendor"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vPMCSHACTNUMST", Name = "Cash account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMAPACTNUMST", Name = "Accounts payable account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMDAVACTNUMST", Name = "Terms discount available account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMDTKACTNUMST", Name = "Terms discount taken account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMFINACTNUMST", Name = "Finance charges account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMPRCHACTNUMST", Name = "Purchases account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMTDSCACTNUMST", Name = "Trade discount account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMMSCHACTNUMST", Name = "Miscellaneous account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMFRTACTNUMST", Name = "Freight account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMTAXACTNUMST", Name = "Tax account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPMWRTACTNUMST", Name = "Write-off account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vACPURACTNUMST", Name = "Accrued purchases account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPURPVACTNUMST", Name = "Purchase price variance account", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUseVendorClass", Name = "Roll down vendor class settings", Type = nameof(FieldType.Integer) },
            new FieldMetadata { FieldId = "I_vCreateAddress", Name = "Create primary address", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Do not create address code"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Create address code"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vUpdateIfExists", Name = "Update if exists", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Create only"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Update if exists"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Create, do not update"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vRequesterTrx", Name = "Requester transaction", Type = nameof(FieldType.Boolean) },
            new FieldMetadata { FieldId = "I_vUSRDEFND1", Name = "User-defined field 1", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSRDEFND2", Name = "User-defined field 2", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSRDEFND3", Name = "User-defined field 3", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSRDEFND4", Name = "User-defined field 4", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSRDEFND5", Name = "User-defined field 5", Type = nameof(FieldType.String) }
        };
    }
}
