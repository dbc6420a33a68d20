/*
 * Describes a single create operation for the pm-vendor entity to the connector's routing layer.
 * The class attribute registers it under an action identifier, GetActionMetadata reports that same
 * identifier with a display name and the Create action type, and GetFields lists every input field
 * the action accepts. Neither method reads its MetadataRequest, so every call returns the same
 * description, built afresh each time. No vendor record is written here. The class only supplies
 * metadata, and the field keys, labels, types and allowed list codes are all fixed in source.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// The identifier and entity given here are repeated verbatim in GetActionMetadata. Changing one
/// copy without the other would leave the routing registration and the reported metadata naming
/// different actions, so any rename has to touch both places.
/// </summary>
[EntityAction("taUpdateCreateVendorRcd-create", "pm-vendor")]
public class CreateVendorAction : GpBaseAction
{
    /// <summary>
    /// The target-typed new maps its four arguments by position: identifier, display name, action
    /// type, entity. The method is marked async but awaits nothing, so it completes synchronously
    /// and hands back an already finished task holding the metadata.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        new("taUpdateCreateVendorRcd-create", "Create vendor", ActionType.Create, "pm-vendor");

    /// <summary>
    /// Returns a new list on each call, so a caller that edits the result does not affect later
    /// calls. Each entry pairs a field key with a label and a FieldType, and every entry passes
    /// false as its fourth argument. List fields carry ListItems whose codes are strings, and the
    /// numbering differs per field: Hold and Minimum payment type start at "0", while Vendor
    /// status, 1099 type and Free on board start at "1". A code therefore cannot be worked out from
    /// an option's position. Nothing here links a mode list such as Credit limit to its amount
    /// field, and the inline comments only group entries.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
        new()
        {
            // Vendor Master - Identification
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.Text, false),
            new FieldMetadata("I_vVENDNAME", "Vendor name", FieldType.Text, false),
            new FieldMetadata("I_vVENDSHNM", "Vendor short name", FieldType.Text, false),
            new FieldMetadata("I_vVNDCHKNM", "Vendor check name", FieldType.Text, false),

            // Vendor Status
            new FieldMetadata("I_vHOLD", "Hold", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "Not on hold"),
                    new FieldListItemMetadata("1", "Hold")
                }
            },
            new FieldMetadata("I_vVENDSTTS", "Vendor status", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("1", "Active"),
                    new FieldListItemMetadata("2", "Inactive"),
                    new FieldListItemMetadata("3", "Temporary")
                }
            },

            // Vendor Class & Address
            new FieldMetadata("I_vVNDCLSID", "Vendor class ID", FieldType.Text, false),
            new FieldMetadata("I_vVADDCDPR", "Vendor address code - primary", FieldType.Text, false),

            // Contact & Address Info
            new FieldMetadata("I_vVNDCNTCT", "Vendor contact", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.Text, false),
            new FieldMetadata("I_vCITY", "City", FieldType.Text, false),
            new FieldMetadata("I_vSTATE", "State", FieldType.Text, false),
            new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.Text, false),
            new FieldMetadata("I_vCCode", "Country code", FieldType.Text, false),
            new FieldMetadata("I_vCOUNTRY", "Country", FieldType.Text, false),

            // Contact Info
            new FieldMetadata("I_vPHNUMBR1", "Phone number 1", FieldType.Text, false),
            new FieldMetadata("I_vPHNUMBR2", "Phone number 2", FieldType.Text, false),
            new FieldMetadata("I_vPHNUMBR3", "Phone 3", FieldType.Text, false),
            new FieldMetadata("I_vFAXNUMBR", "Fax number", FieldType.Text, false),

            // Tax & Shipping
            new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.Text, false),
            new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.Text, false),
            new FieldMetadata("I_vUPSZONE", "UPS zone", FieldType.Text, false),

            // Address Codes
            new FieldMetadata("I_vVADCDPAD", "Vendor address code - purchase address", FieldType.Text, false),
            new FieldMetadata("I_vVADCDTRO", "Vendor address code - remit to", FieldType.Text, false),
            new FieldMetadata("I_vVADCDSFR", "Vendor address code - ship from", FieldType.Text, false),

            // Additional Info
            new FieldMetadata("I_vACNMVNDR", "Account number with vendor", FieldType.Text, false),
            new FieldMetadata("I_vCOMMENT1", "Comment1", FieldType.Text, false),
            new FieldMetadata("I_vCOMMENT2", "Comment2", FieldType.Text, false),
            new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.Text, false),

            // Purchasing Info
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text, false),
            new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.Text, false),
            new FieldMetadata("I_vPYMTRMID", "Payment terms ID", FieldType.Text, false),
            new FieldMetadata("I_vDISGRPER", "Discount grace period", FieldType.Integer, false),
            new FieldMetadata("I_vDUEGRPER", "Due date grace period", FieldType.Integer, false),
            new FieldMetadata("I_vPYMNTPRI", "Payment priority", FieldType.Text, false),

            // Dollar Limits
            new FieldMetadata("I_vMINORDER", "Minimum order", FieldType.Decimal, false),
            new FieldMetadata("I_vTRDDISCT", "Trade discount", FieldType.Decimal, false),

            // Tax Info
            new FieldMetadata("I_vTXIDNMBR", "Tax ID number", FieldType.Text, false),
            new FieldMetadata("I_vTXRGNNUM", "Tax registration number", FieldType.Text, false),

            // Checkbook
            new FieldMetadata("I_vCHEKBKID", "Checkbook ID", FieldType.Text, false),

            // User Defined Fields
            new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.Text, false),
            new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.Text, false),

            // 1099 Info
            new FieldMetadata("I_vTEN99TYPE", "1099 type", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("1", "Not a 1099 vendor"),
                    new FieldListItemMetadata("2", "Dividend"),
                    new FieldListItemMetadata("3", "Interest"),
                    new FieldListItemMetadata("4", "Miscellaneous")
                }
            },
            new FieldMetadata("I_vTEN99BOXNUMBER", "1099 box number", FieldType.Integer, false),

            // Shipping
            new FieldMetadata("I_vFREEONBOARD", "Free on board", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("1", "None"),
                    new FieldListItemMetadata("2", "Origin"),
                    new FieldListItemMetadata("3", "Destination")
                }
            },

            // Language
            new FieldMetadata("I_vUSERLANG", "User language ID", FieldType.Integer, false),

            // Payment Minimums
            new FieldMetadata("I_vMINPYTYP", "Minimum payment type", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "No minimum"),
                    new FieldListItemMetadata("1", "Percent"),
                    new FieldListItemMetadata("2", "Amount")
                }
            },
            new FieldMetadata("I_vMINPYDLR", "Minimum payment dollar", FieldType.Decimal, false),
            new FieldMetadata("I_vMINPYPCT", "Minimum payment percent", FieldType.Decimal, false),

            // Invoice Limits
            new FieldMetadata("I_vMXIAFVND", "Maximum invoice amount for vendors", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "No maximum"),
                    new FieldListItemMetadata("1", "Amount")
                }
            },
            new FieldMetadata("I_vMAXINDLR", "Maximum invoice dollar", FieldType.Decimal, false),

            // Credit Limit
            new FieldMetadata("I_vCREDTLMT", "Credit limit", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "No credit"),
                    new FieldListItemMetadata("1", "Unlimited"),
                    new FieldListItemMetadata("2", "Amount")
                }
            },
            new FieldMetadata("I_vCRLMTDLR", "Credit limit dollar", FieldType.Decimal, false),

            // Write-offs
            new FieldMetadata("I_vWRITEOFF", "Writeoff", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "Not allowed"),
                    new FieldListItemMetadata("1", "Unlimited"),
                    new FieldListItemMetadata("2", "Maximum")
                }
            },
            new FieldMetadata("I_vMXWOFAMT", "Maximum write off amount", FieldType.Decimal, false),

            // Currency Options
            new FieldMetadata("I_vRevalue_Vendor", "Revalue vendor", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "Do not revalue"),
                    new FieldListItemMetadata("1", "Revalue")
                }
            },
            new FieldMetadata("I_vPost_Results_To", "Post results to", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "Payable/discount account"),
                    new FieldListItemMetadata("1", "Purchasing offset account")
                }
            },

            // History Options
            new FieldMetadata("I_vKPCALHST", "Keep calendar history", FieldType.Boolean, false),
            new FieldMetadata("I_vKPERHIST", "Keep period history", FieldType.Boolean, false),
            new FieldMetadata("I_vKPTRXHST", "Keep trx history", FieldType.Boolean, false),
            new FieldMetadata("I_vKGLDSTHS", "Keep GL dist history", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "Do not maintain"),
                    new FieldListItemMetadata("1", "Maintain")
                }
            },

            // Accounts
            new FieldMetadata("I_vPTCSHACF", "Post to cash account from", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "Checkbook"),
                    new FieldListItemMetadata("1", "Vendor")
                }
            },
            new FieldMetadata("I_vPMCSHACTNUMST", "Cash account", FieldType.Text, false),
            new FieldMetadata("I_vPMAPACTNUMST", "Accounts payable account", FieldType.Text, false),
            new FieldMetadata("I_vPMDAVACTNUMST", "Terms discount available account", FieldType.Text, false),
            new FieldMetadata("I_vPMDTKACTNUMST", "Terms discount taken account", FieldType.Text, false),
            new FieldMetadata("I_vPMFINACTNUMST", "Finance charges account", FieldType.Text, false),
            new FieldMetadata("I_vPMPRCHACTNUMST", "Purchases account", FieldType.Text, false),
            new FieldMetadata("I_vPMTDSCACTNUMST", "Trade discount account", FieldType.Text, false),
            new FieldMetadata("I_vPMMSCHACTNUMST", "Miscellaneous account", FieldType.Text, false),
            new FieldMetadata("I_vPMFRTACTNUMST", "Freight account", FieldType.Text, false),
            new FieldMetadata("I_vPMTAXACTNUMST", "Tax account", FieldType.Text, false),
            new FieldMetadata("I_vPMWRTACTNUMST", "Write-off account", FieldType.Text, false),
            new FieldMetadata("I_vACPURACTNUMST", "Accrued purchases account", FieldType.Text, false),
            new FieldMetadata("I_vPURPVACTNUMST", "Purchase price variance account", FieldType.Text, false),

            // Processing Options
            new FieldMetadata("I_vUseVendorClass", "Roll down vendor class settings", FieldType.Integer, false),
            new FieldMetadata("I_vCreateAddress", "Create primary address", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "Do not create address code"),
                    new FieldListItemMetadata("1", "Create address code")
                }
            },

            // Common Options
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        };
}
