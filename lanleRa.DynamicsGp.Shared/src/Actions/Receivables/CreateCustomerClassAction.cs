/*
 * Describes a create action for customer classes. The EntityAction attribute registers it under an
 * id and an entity, GetActionMetadata reports that same id and entity along with a display name
 * and the Create type, and GetFields lists every input key with its data type. For enum fields,
 * GetFields also gives the allowed codes and their labels. Both methods build their results only
 * from literals, and this class adds no fields of its own, so they can be called in any order and
 * as often as needed. Nothing here reads or checks input values; the list only describes what a
 * caller may send.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Unlike the other actions here, this id has no "-create" suffix and the entity is
/// "customer-class". The same string is repeated in GetActionMetadata, so the two must change
/// together.
/// </summary>
[EntityAction("taCreateCustomerClass", "customer-class", false)]
public class CreateCustomerClassAction : GpBaseAction
{
    /// <summary>
    /// No await is used and the request is ignored, so the metadata is fixed for every caller.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Only the name string appears nowhere else in this class. The action and entity strings
        // copy the attribute's first two arguments, so changing either copy alone leaves the
        // attribute and the returned metadata disagreeing.
        return new ActionMetadata(
            action: "taCreateCustomerClass",
            name: "Create customer class",
            type: ActionType.Create,
            entity: "customer-class");
    }

    /// <summary>
    /// Several fields come in type and value pairs. For example, I_vCRLMTTYP picks no credit,
    /// unlimited or amount, and I_vCRLMTAMT is the figure that goes with it. The same pattern holds
    /// for minimum payment, maximum writeoff and finance charge, where a percent is an Integer and
    /// a dollar value is a Number. Enum codes are not all zero-based: statement cycle runs from "1"
    /// to "7" and order fulfillment from "1" to "3". A form that assumes option 0 exists would send
    /// a code outside the list. Customer discount and both percent fields are Integer, so a
    /// fractional percent cannot be offered through these fields.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list is built on each call. Field names are the payload keys, and I_vTAXSCHID,
        // I_vSHIPMTHD, I_vSALSTERR and I_vSLPRSNID have the same spelling as in the address
        // action, so shared mapping code can use one key for both.
        return
        [
            new FieldMetadata(
                "I_vCLASSID",
                "Class ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCLASDSCR",
                "Class description",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCRLMTTYP",
                "Credit limit type",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "No credit"),
                new FieldListItemMetadata("1", "Unlimited"),
                new FieldListItemMetadata("2", "Amount")} },
            new FieldMetadata(
                "I_vCRLMTAMT",
                "Credit limit amount",
                FieldType.Number
            ),
            new FieldMetadata(
                "I_vCRLMTPER",
                "Credit limit period",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vCRLMTPAM",
                "Credit limit period amount",
                FieldType.Number
            ),
            new FieldMetadata(
                "I_vDEFLTCLS",
                "Default class",
                FieldType.Boolean
            ),
            new FieldMetadata(
                "I_vBALNCTYP",
                "Balance type",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "Open item"),
                new FieldListItemMetadata("1", "Balance forward")} },
            new FieldMetadata(
                "I_vCHEKBKID",
                "Checkbook ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vTAXSCHID",
                "Tax schedule ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSHIPMTHD",
                "Shipping method",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vPYMTRMID",
                "Payment terms ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCUSTDISC",
                "Customer discount",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vMINPYTYP",
                "Minimum payment type",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "No minimum"),
                new FieldListItemMetadata("1", "Percent"),
                new FieldListItemMetadata("2", "Amount")} },
            new FieldMetadata(
                "I_vMINPYDLR",
                "Minimum payment dollar",
                FieldType.Number
            ),
            new FieldMetadata(
                "I_vMINPYPCT",
                "Minimum payment percent",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vMXWOFTYP",
                "Maximum writeoff type",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "Not allowed"),
                new FieldListItemMetadata("1", "Unlimited"),
                new FieldListItemMetadata("2", "Maximum")} },
            new FieldMetadata(
                "I_vMXWROFAM",
                "Max writeoff amount",
                FieldType.Number
            ),
            new FieldMetadata(
                "I_vFNCHATYP",
                "Finance charge amt type",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "None"),
                new FieldListItemMetadata("1", "Percent"),
                new FieldListItemMetadata("2", "Amount")} },
            new FieldMetadata(
                "I_vFINCHDLR",
                "Finance charge dollar",
                FieldType.Number
            ),
            new FieldMetadata(
                "I_vFNCHPCNT",
                "Finance charge percent",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vPRCLEVEL",
                "Pricelevel",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCURNCYID",
                "Currency ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vRATETPID",
                "Rate type ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vDEFCACTY",
                "Default cash account type",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "Checkbook"),
                new FieldListItemMetadata("1", "Customer")} },
            new FieldMetadata(
                "I_vCASHACCT",
                "Cash account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vACCTRECACCT",
                "Account receivable account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSALESACCT",
                "Sales account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCOSTOFSALESACCT",
                "Cost of sales account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vIVACCT",
                "Inventory account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vTERMDISCTAKENACCT",
                "Terms discount taken account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vTERMDISCAVAILACCT",
                "Terms discount available account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vFINCHRGACCT",
                "Finance charges account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vWRITEOFFACCT",
                "Write-off account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSALESORDERRETACCT",
                "Sales order returns account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSALSTERR",
                "Sales territory",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSLPRSNID",
                "Salesperson ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSTMTCYCL",
                "Statement cycle",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("1", "No statement"),
                new FieldListItemMetadata("2", "Weekly"),
                new FieldListItemMetadata("3", "Biweekly"),
                new FieldListItemMetadata("4", "Semimonthly"),
                new FieldListItemMetadata("5", "Monthly"),
                new FieldListItemMetadata("6", "Bimonthly"),
                new FieldListItemMetadata("7", "Quarterly")} },
            new FieldMetadata(
                "I_vKPCALHST",
                "Keep calendar history",
                FieldType.Boolean
            ),
            new FieldMetadata(
                "I_vKPDSTHST",
                "Keep distribution history",
                FieldType.Boolean
            ),
            new FieldMetadata(
                "I_vKPERHIST",
                "Keep period history",
                FieldType.Boolean
            ),
            new FieldMetadata(
                "I_vKPTRXHST",
                "Keep trx history",
                FieldType.Boolean
            ),
            new FieldMetadata(
                "I_vDISGRPER",
                "Discount grace period",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vDUEGRPER",
                "Due date grace period",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vRevalue_Customer",
                "Revalue customer",
                FieldType.Boolean
            ),
            new FieldMetadata(
                "I_vPost_Results_To",
                "Post results to",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "Payable/discount account"),
                new FieldListItemMetadata("1", "Purchasing offset account")} },
            new FieldMetadata(
                "I_vORDERFULFILLDEFAULT",
                "Order fulfillment shortage default",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("1", "None"),
                new FieldListItemMetadata("2", "Back order remaining"),
                new FieldListItemMetadata("3", "Cancel remaining")} },
            new FieldMetadata(
                "I_vCUSTPRIORITY",
                "Customer priority",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vRMOvrpymtWrtoffAcct",
                "RM overpayment write-off account",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vRequesterTrx",
                "Requester transaction",
                FieldType.Boolean
            ),
            new FieldMetadata(
                "I_vUSRDEFND1",
                "User-defined field 1",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEFND2",
                "User-defined field 2",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEFND3",
                "User-defined field 3",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEFND4",
                "User-defined field 4",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEFND5",
                "User-defined field 5",
                FieldType.String
            ),
        ];
    }
}
