/*
 * Describes a create-customer action by its identity and its input fields. The class attribute and
 * GetActionMetadata both name it with the key "taUpdateCreateCustomerRcd-create" and the entity
 * "rm-customer". GetFields lists every field a caller may supply, each with a name, label, value
 * type and flag, plus allowed codes for coded fields. Both methods build their results from
 * literals alone and keep no state, so they can be called in any order and as often as needed.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables
{
    /// <summary>
    /// Creates a customer record in Microsoft Dynamics GP via the Receivables
    /// Management (RM) eConnect procedure taUpdateCreateCustomerRcd.
    /// </summary>
    [EntityActionAttribute("taUpdateCreateCustomerRcd-create", "rm-customer", false)]
    public class CreateCustomerAction : GpBaseAction
    {
        /// <summary>
        /// Returns the identity of this action. The key and entity strings repeat the literals in
        /// the attribute above the class. If one copy is edited and the other is not, the attribute
        /// and the returned metadata will name different identifiers. A new ActionMetadata is built
        /// on every call.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The constructor is positional: key, display label, action type, then entity. The key
            // and the entity are both plain strings, so swapping them would still compile while
            // silently exchanging the identifiers. ActionType.Create is what marks this action as
            // one that creates records.
            return new ActionMetadata(
                "taUpdateCreateCustomerRcd-create",
                "Create customer",
                ActionType.Create,
                "rm-customer");
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may add, remove or reorder entries without
        /// affecting later calls. Entries come back in the order written here. Every entry passes
        /// false as its fourth constructor argument, so changing that flag for one field means
        /// editing only that entry. The FieldType chosen for each entry sets the kind of value a
        /// caller supplies: String, Int, Decimal, Bool, Date, or ListString, which restricts the
        /// value to listed codes.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // For ListString fields, each FieldListItemMetadata pairs a stored code, written as a
            // string, with a display label. Codes do not all start at zero. Finance charge type
            // uses "0" for None and "1" for Percent. Order fulfillment and statement cycle start
            // at "1", so choosing Monthly for the statement cycle yields "5". Yes/no settings are
            // typed in two ways: Hold and Inactive are ListString fields with "0" and "1", while
            // Ship complete and the Keep history fields are Bool. Changing a field between these
            // types changes the kind of value callers must send. New entries should keep the I_v
            // prefix that every existing name uses.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),

                new FieldMetadata("I_vHOLD", "Hold", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Not on hold"),
                        new FieldListItemMetadata("1", "Hold")
                    }
                },

                new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Active"),
                        new FieldListItemMetadata("1", "Inactive")
                    }
                },

                new FieldMetadata("I_vCUSTNAME", "Customer name", FieldType.String, false),
                new FieldMetadata("I_vSHRTNAME", "Short name", FieldType.String, false),
                new FieldMetadata("I_vSTMTNAME", "Statement name", FieldType.String, false),
                new FieldMetadata("I_vCUSTCLAS", "Customer class", FieldType.String, false),
                new FieldMetadata("I_vCUSTPRIORITY", "Customer priority", FieldType.Int, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
                new FieldMetadata("I_vCNTCPRSN", "Contact person", FieldType.String, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("I_vCITY", "City", FieldType.String, false),
                new FieldMetadata("I_vSTATE", "State", FieldType.String, false),
                new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false),
                new FieldMetadata("I_vCCode", "Country code", FieldType.String, false),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("I_vPHNUMBR1", "Phone number 1", FieldType.String, false),
                new FieldMetadata("I_vPHNUMBR2", "Phone number 2", FieldType.String, false),
                new FieldMetadata("I_vPHNUMBR3", "Phone 3", FieldType.String, false),
                new FieldMetadata("I_vFAX", "Fax", FieldType.String, false),
                new FieldMetadata("I_vUPSZONE", "UPS zone", FieldType.String, false),
                new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String, false),
                new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.String, false),
                new FieldMetadata("I_vSHIPCOMPLETE", "Ship complete document", FieldType.Bool, false),
                new FieldMetadata("I_vPRSTADCD", "Primary shipto address code", FieldType.String, false),
                new FieldMetadata("I_vPRBTADCD", "Primary billto address code", FieldType.String, false),
                new FieldMetadata("I_vSTADDRCD", "Statement address code", FieldType.String, false),
                new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.String, false),
                new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.String, false),
                new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.String, false),
                new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT1", "Comment1", FieldType.String, false),
                new FieldMetadata("I_vCOMMENT2", "Comment2", FieldType.String, false),
                new FieldMetadata("I_vCUSTDISC", "Customer discount", FieldType.Decimal, false),
                new FieldMetadata("I_vPYMTRMID", "Payment terms ID", FieldType.String, false),
                new FieldMetadata("I_vDISGRPER", "Discount grace period", FieldType.Int, false),
                new FieldMetadata("I_vDUEGRPER", "Due date grace period", FieldType.Int, false),
                new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.String, false),
                new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String, false),

                new FieldMetadata("I_vBALNCTYP", "Balance type", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Open item"),
                        new FieldListItemMetadata("1", "Balance forward")
                    }
                },

                new FieldMetadata("I_vFNCHATYP", "Finance charge amt type", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "None"),
                        new FieldListItemMetadata("1", "Percent"),
                        new FieldListItemMetadata("2", "Amount")
                    }
                },

                new FieldMetadata("I_vFNCHPCNT", "Finance charge percent", FieldType.Decimal, false),
                new FieldMetadata("I_vFINCHDLR", "Finance charge dollar", FieldType.Decimal, false),

                new FieldMetadata("I_vMINPYTYP", "Minimum payment type", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "No minimum"),
                        new FieldListItemMetadata("1", "Percent"),
                        new FieldListItemMetadata("2", "Amount")
                    }
                },

                new FieldMetadata("I_vMINPYPCT", "Minimum payment percent", FieldType.Decimal, false),
                new FieldMetadata("I_vMINPYDLR", "Minimum payment dollar", FieldType.Decimal, false),

                new FieldMetadata("I_vCRLMTTYP", "Credit limit type", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "No credit"),
                        new FieldListItemMetadata("1", "Unlimited"),
                        new FieldListItemMetadata("2", "Amount")
                    }
                },

                new FieldMetadata("I_vCRLMTAMT", "Credit limit amount", FieldType.Decimal, false),
                new FieldMetadata("I_vCRLMTPER", "Credit limit period", FieldType.Int, false),
                new FieldMetadata("I_vCRLMTPAM", "Credit limit period amount", FieldType.Decimal, false),

                new FieldMetadata("I_vMXWOFTYP", "Maximum writeoff type", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Not allowed"),
                        new FieldListItemMetadata("1", "Unlimited"),
                        new FieldListItemMetadata("2", "Maximum")
                    }
                },

                new FieldMetadata("I_vMXWROFAM", "Max writeoff amount", FieldType.Decimal, false),
                new FieldMetadata("I_vRevalue_Customer", "Revalue customer", FieldType.Bool, false),

                new FieldMetadata("I_vPost_Results_To", "Post results to", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Payable/discount account"),
                        new FieldListItemMetadata("1", "Purchasing offset account")
                    }
                },

                new FieldMetadata("I_vORDERFULFILLDEFAULT", "Order fulfillment shortage default", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "None"),
                        new FieldListItemMetadata("2", "Back order remaining"),
                        new FieldListItemMetadata("3", "Cancel remaining")
                    }
                },

                new FieldMetadata("I_vINCLUDEINDP", "Include in demand planning", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Do not include"),
                        new FieldListItemMetadata("1", "Include")
                    }
                },

                new FieldMetadata("I_vCRCARDID", "Credit card ID", FieldType.String, false),
                new FieldMetadata("I_vCRCRDNUM", "Credit card number", FieldType.String, false),
                new FieldMetadata("I_vCCRDXPDT", "Credit card exp date", FieldType.Date, false),
                new FieldMetadata("I_vBANKNAME", "Bank name", FieldType.String, false),
                new FieldMetadata("I_vBNKBRNCH", "Bank branch", FieldType.String, false),
                new FieldMetadata("I_vUSERLANG", "User language ID", FieldType.Int, false),
                new FieldMetadata("I_vTAXEXMT1", "Tax exempt 1", FieldType.String, false),
                new FieldMetadata("I_vTAXEXMT2", "Tax exempt 2", FieldType.String, false),
                new FieldMetadata("I_vTXRGNNUM", "Tax registration number", FieldType.String, false),
                new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
                new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.String, false),

                new FieldMetadata("I_vSTMTCYCL", "Statement cycle", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "No statement"),
                        new FieldListItemMetadata("2", "Weekly"),
                        new FieldListItemMetadata("3", "Biweekly"),
                        new FieldListItemMetadata("4", "Semimonthly"),
                        new FieldListItemMetadata("5", "Monthly"),
                        new FieldListItemMetadata("6", "Bimonthly"),
                        new FieldListItemMetadata("7", "Quarterly")
                    }
                },

                new FieldMetadata("I_vKPCALHST", "Keep calendar history", FieldType.Bool, false),
                new FieldMetadata("I_vKPERHIST", "Keep period history", FieldType.Bool, false),
                new FieldMetadata("I_vKPTRXHST", "Keep trx history", FieldType.Bool, false),
                new FieldMetadata("I_vKPDSTHST", "Keep distribution history", FieldType.Bool, false),

                new FieldMetadata("I_vSend_Email_Statements", "Send e-mail statements", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Do not sent statements"),
                        new FieldListItemMetadata("1", "Send statements")
                    }
                },

                new FieldMetadata("I_vToEmail_Recipient", "To email recipient", FieldType.String, false),
                new FieldMetadata("I_vCcEmail_Recipient", "Carbon copy email recipient", FieldType.String, false),
                new FieldMetadata("I_vBccEmail_Recipient", "Blind carbon copy email recipient", FieldType.String, false),
                new FieldMetadata("I_vCHEKBKID", "Checkbook ID", FieldType.String, false),

                new FieldMetadata("I_vDEFCACTY", "Default cash account type", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Checkbook"),
                        new FieldListItemMetadata("1", "Customer")
                    }
                },

                new FieldMetadata("I_vRMCSHACTNUMST", "Cash account", FieldType.String, false),
                new FieldMetadata("I_vRMARACTNUMST", "Accounts receivable account", FieldType.String, false),
                new FieldMetadata("I_vRMSLSACTNUMST", "Sales account", FieldType.String, false),
                new FieldMetadata("I_vRMCOSACTNUMST", "Cost of sales account", FieldType.String, false),
                new FieldMetadata("I_vRMIVACTNUMST", "Inventory account", FieldType.String, false),
                new FieldMetadata("I_vRMTAKACTNUMST", "Terms discount taken account", FieldType.String, false),
                new FieldMetadata("I_vRMAVACTNUMST", "Terms discount available account", FieldType.String, false),
                new FieldMetadata("I_vRMFCGACTNUMST", "Finance charges account", FieldType.String, false),
                new FieldMetadata("I_vRMWRACTNUMST", "Write-offs account", FieldType.String, false),
                new FieldMetadata("I_vRMSORACTNUMST", "Sales order returns account", FieldType.String, false),
                new FieldMetadata("I_vRMOvrpymtWrtoffACTNUMST", "Overpayment write-offs account", FieldType.String, false),

                new FieldMetadata("I_vGPSFOINTEGRATIONID", "Gpsfo integration ID", FieldType.String, false),
                new FieldMetadata("I_vINTEGRATIONSOURCE", "Integration source", FieldType.Int, false),
                new FieldMetadata("I_vINTEGRATIONID", "Integration ID", FieldType.String, false),
                new FieldMetadata("I_vUseCustomerClass", "Roll down customer class settings", FieldType.Int, false),

                new FieldMetadata("I_vCreateAddress", "Create primary address", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Do not create address code"),
                        new FieldListItemMetadata("1", "Create address code")
                    }
                },

                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.ListString, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    }
                },

                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
            };
        }
    }
}
