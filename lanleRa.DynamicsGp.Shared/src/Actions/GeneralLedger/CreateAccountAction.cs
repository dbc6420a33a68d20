/*
 * Describes one Dynamics GP connector action to the routing layer: the EntityAction attribute
 * registers the class, GetActionMetadata gives its identity and GetFields gives the input schema
 * for creating or updating a general ledger account. Neither method reads the request or touches
 * shared state, so they can be called in any order and every call gives the same answer. GetFields
 * lists 32 fields. List fields carry their choices as string Values, while I_vCATEGORY and
 * I_vACTNUMST are free strings with no allowed-value check, so anything the caller types is
 * accepted at this level.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.GeneralLedger;

/// <summary>
/// GP <c>taUpdateCreateAccountRcd</c> create: creates or updates a general ledger account master record
/// with category, account type, posting type, active flag, and posting and lookup options.
/// </summary>
[EntityAction("taUpdateCreateAccountRcd-create", "gl-account", false)]
public class CreateAccountAction : GpBaseAction
{
    /// <summary>
    /// Name and Entity must match the EntityAction attribute. The action type is Create, although
    /// I_vUpdateIfExists below also offers an update choice through the field values.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The result is built from constants only, so the request, including any company or
        // context it carries, has no effect on it. The action identifier ends in "-create" and the
        // type is ActionType.Create, even though the I_vUpdateIfExists value "1" also allows an
        // update. A routing layer that keys on the identifier stops finding this action if the
        // string here and the attribute string drift apart, for example
        // "taUpdateCreateAccountRcd-create" in one and "taUpdateCreateAccountRcd" in the other.
        return new ActionMetadata(
            action: "taUpdateCreateAccountRcd-create",
            name: "Create account",
            type: ActionType.Create,
            entity: "gl-account");
    }

    /// <summary>
    /// A new list is returned per call and every field is optional, including the account number
    /// string. Many fields are lists whose Values differ in starting point: account type, fixed or
    /// variable and the four posting options start at "1", while posting type, active, typical
    /// balance and balance for calculation start at "0". A value of "0" therefore means Balance
    /// sheet for I_vPSTNGTYP but is not among the choices for I_vACCTTYPE.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The four I_vPost*In fields share the same "1" Detail and "2" Summary values, and the
        // four I_vDSPLKUPS* flags are plain Bool fields. I_vDECPLACS is an Int with no
        // allowed-value list, so the number of decimal places is not bounded by this metadata.
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                field: "I_vACTNUMST",
                name: "Account number string",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vACTALIAS",
                name: "Account alias",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vACCTTYPE",
                name: "Account type",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "Posting"),
                    new FieldListItemMetadata(value: "2", label: "Unit account"),
                    new FieldListItemMetadata(value: "3", label: "Posting allocation"),
                    new FieldListItemMetadata(value: "4", label: "Unit allocation"),
                }
            },
            new FieldMetadata(
                field: "I_vACTDESCR",
                name: "Account description",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vPSTNGTYP",
                name: "Posting type",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "0", label: "Balance sheet"),
                    new FieldListItemMetadata(value: "1", label: "Profit & loss account"),
                }
            },
            new FieldMetadata(
                field: "I_vCATEGORY",
                name: "Account category",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vACTIVE",
                name: "Active",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "0", label: "Inactive"),
                    new FieldListItemMetadata(value: "1", label: "Active"),
                }
            },
            new FieldMetadata(
                field: "I_vTPCLBLNC",
                name: "Typical balance",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "0", label: "Debit"),
                    new FieldListItemMetadata(value: "1", label: "Credit"),
                }
            },
            new FieldMetadata(
                field: "I_vDECPLACS",
                name: "Decimal places",
                type: FieldType.Int,
                defaultField: false),
            new FieldMetadata(
                field: "I_vFXDORVAR",
                name: "Fixed or variable",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "Fixed"),
                    new FieldListItemMetadata(value: "2", label: "Variable"),
                }
            },
            new FieldMetadata(
                field: "I_vBALFRCLC",
                name: "Balance for calculation",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "0", label: "Year to date"),
                    new FieldListItemMetadata(value: "1", label: "Transaction period"),
                }
            },
            new FieldMetadata(
                field: "I_vUSERDEF1",
                name: "User defined 1",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSERDEF2",
                name: "User defined 2",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vPostSlsIn",
                name: "Post sales in",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "Detail"),
                    new FieldListItemMetadata(value: "2", label: "Summary"),
                }
            },
            new FieldMetadata(
                field: "I_vPostIvIn",
                name: "Post inventory in",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "Detail"),
                    new FieldListItemMetadata(value: "2", label: "Summary"),
                }
            },
            new FieldMetadata(
                field: "I_vPostPurchIn",
                name: "Post purchasing in",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "Detail"),
                    new FieldListItemMetadata(value: "2", label: "Summary"),
                }
            },
            new FieldMetadata(
                field: "I_vPostPRIn",
                name: "Post payroll in",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "1", label: "Detail"),
                    new FieldListItemMetadata(value: "2", label: "Summary"),
                }
            },
            new FieldMetadata(
                field: "I_vACCTENTR",
                name: "Allow account entry",
                type: FieldType.Bool,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFS1",
                name: "User defined string 1",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFS2",
                name: "User defined string 2",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUpdateIfExists",
                name: "Update if exists",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "0", label: "Create only"),
                    new FieldListItemMetadata(value: "1", label: "Update if exists"),
                    new FieldListItemMetadata(value: "2", label: "Create, do not update"),
                }
            },
            new FieldMetadata(
                field: "I_vNOTETEXT",
                name: "Notes for the dimension code",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vDSPLKUPSSALES",
                name: "Include in lookup for sales",
                type: FieldType.Bool,
                defaultField: false),
            new FieldMetadata(
                field: "I_vDSPLKUPSIV",
                name: "Include in inventory lookup",
                type: FieldType.Bool,
                defaultField: false),
            new FieldMetadata(
                field: "I_vDSPLKUPSPURCH",
                name: "Include in lookup for purchasing",
                type: FieldType.Bool,
                defaultField: false),
            new FieldMetadata(
                field: "I_vDSPLKUPSPR",
                name: "Include in lookup for payroll",
                type: FieldType.Bool,
                defaultField: false),
            new FieldMetadata(
                field: "I_vRequesterTrx",
                name: "Requester transaction",
                type: FieldType.Bool,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND1",
                name: "User-defined field 1",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND2",
                name: "User-defined field 2",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND3",
                name: "User-defined field 3",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND4",
                name: "User-defined field 4",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vUSRDEFND5",
                name: "User-defined field 5",
                type: FieldType.String,
                defaultField: false),
        };
    }
}
