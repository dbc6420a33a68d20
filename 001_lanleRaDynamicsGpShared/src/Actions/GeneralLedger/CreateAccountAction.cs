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
        return new ActionMetadata(
            Name: "taUpdateCreateAccountRcd-create",
            Description: "Create account",
            ActionType: ActionType.Create,
            Entity: "gl-account");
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
                Name: "I_vACTNUMST",
                Description: "Account number string",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vACTALIAS",
                Description: "Account alias",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vACCTTYPE",
                Description: "Account type",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "Posting"),
                    new FieldListItemMetadata(Value: "2", Display: "Unit account"),
                    new FieldListItemMetadata(Value: "3", Display: "Posting allocation"),
                    new FieldListItemMetadata(Value: "4", Display: "Unit allocation"),
                }
            },
            new FieldMetadata(
                Name: "I_vACTDESCR",
                Description: "Account description",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vPSTNGTYP",
                Description: "Posting type",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "0", Display: "Balance sheet"),
                    new FieldListItemMetadata(Value: "1", Display: "Profit & loss account"),
                }
            },
            new FieldMetadata(
                Name: "I_vCATEGORY",
                Description: "Account category",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vACTIVE",
                Description: "Active",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "0", Display: "Inactive"),
                    new FieldListItemMetadata(Value: "1", Display: "Active"),
                }
            },
            new FieldMetadata(
                Name: "I_vTPCLBLNC",
                Description: "Typical balance",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "0", Display: "Debit"),
                    new FieldListItemMetadata(Value: "1", Display: "Credit"),
                }
            },
            new FieldMetadata(
                Name: "I_vDECPLACS",
                Description: "Decimal places",
                FieldType: FieldType.Int,
                Required: false),
            new FieldMetadata(
                Name: "I_vFXDORVAR",
                Description: "Fixed or variable",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "Fixed"),
                    new FieldListItemMetadata(Value: "2", Display: "Variable"),
                }
            },
            new FieldMetadata(
                Name: "I_vBALFRCLC",
                Description: "Balance for calculation",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "0", Display: "Year to date"),
                    new FieldListItemMetadata(Value: "1", Display: "Transaction period"),
                }
            },
            new FieldMetadata(
                Name: "I_vUSERDEF1",
                Description: "User defined 1",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSERDEF2",
                Description: "User defined 2",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vPostSlsIn",
                Description: "Post sales in",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "Detail"),
                    new FieldListItemMetadata(Value: "2", Display: "Summary"),
                }
            },
            new FieldMetadata(
                Name: "I_vPostIvIn",
                Description: "Post inventory in",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "Detail"),
                    new FieldListItemMetadata(Value: "2", Display: "Summary"),
                }
            },
            new FieldMetadata(
                Name: "I_vPostPurchIn",
                Description: "Post purchasing in",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "Detail"),
                    new FieldListItemMetadata(Value: "2", Display: "Summary"),
                }
            },
            new FieldMetadata(
                Name: "I_vPostPRIn",
                Description: "Post payroll in",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "1", Display: "Detail"),
                    new FieldListItemMetadata(Value: "2", Display: "Summary"),
                }
            },
            new FieldMetadata(
                Name: "I_vACCTENTR",
                Description: "Allow account entry",
                FieldType: FieldType.Bool,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFS1",
                Description: "User defined string 1",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFS2",
                Description: "User defined string 2",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUpdateIfExists",
                Description: "Update if exists",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "0", Display: "Create only"),
                    new FieldListItemMetadata(Value: "1", Display: "Update if exists"),
                    new FieldListItemMetadata(Value: "2", Display: "Create, do not update"),
                }
            },
            new FieldMetadata(
                Name: "I_vNOTETEXT",
                Description: "Notes for the dimension code",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vDSPLKUPSSALES",
                Description: "Include in lookup for sales",
                FieldType: FieldType.Bool,
                Required: false),
            new FieldMetadata(
                Name: "I_vDSPLKUPSIV",
                Description: "Include in inventory lookup",
                FieldType: FieldType.Bool,
                Required: false),
            new FieldMetadata(
                Name: "I_vDSPLKUPSPURCH",
                Description: "Include in lookup for purchasing",
                FieldType: FieldType.Bool,
                Required: false),
            new FieldMetadata(
                Name: "I_vDSPLKUPSPR",
                Description: "Include in lookup for payroll",
                FieldType: FieldType.Bool,
                Required: false),
            new FieldMetadata(
                Name: "I_vRequesterTrx",
                Description: "Requester transaction",
                FieldType: FieldType.Bool,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND1",
                Description: "User-defined field 1",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND2",
                Description: "User-defined field 2",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND3",
                Description: "User-defined field 3",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND4",
                Description: "User-defined field 4",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vUSRDEFND5",
                Description: "User-defined field 5",
                FieldType: FieldType.String,
                Required: false),
        };
    }
}
