using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.GeneralLedger;

/// <summary>
/// GP <c>taCreateAccountCurrencies</c> create: creates multicurrency account records.
/// Associates a currency with a general ledger account and specifies revaluation behaviour
/// and posting options.
/// </summary>
[EntityAction("taCreateAccountCurrencies", "gl-account", false)]
public class CreateAccountCurrencyAction : GpBaseAction
{
    /// <summary>
    /// Name and Entity repeat the EntityAction attribute. This action is on "gl-account", the same
    /// entity as the account create action, yet its Name lacks the "-create" suffix.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            Name: "taCreateAccountCurrencies",
            Description: "Create account currency",
            ActionType: ActionType.Create,
            Entity: "gl-account");
    }

    /// <summary>
    /// Every field is optional and a new list is built per call. The account is named by
    /// I_vAccount_Number here, whereas the account action uses I_vACTNUMST. I_vREVLUHOW and
    /// I_vPost_Results_To both use "0" and "1", so "0" means Net change for one and the payable or
    /// discount account for the other.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                Name: "I_vAccount_Number",
                Description: "Account number",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vCURNCYID",
                Description: "Currency ID",
                FieldType: FieldType.String,
                Required: false),
            new FieldMetadata(
                Name: "I_vREVALUE",
                Description: "Revalue",
                FieldType: FieldType.Bool,
                Required: false),
            new FieldMetadata(
                Name: "I_vREVLUHOW",
                Description: "Revalue how",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "0", Display: "Net change"),
                    new FieldListItemMetadata(Value: "1", Display: "Period balance"),
                }
            },
            new FieldMetadata(
                Name: "I_vPost_Results_To",
                Description: "Post results to",
                FieldType: FieldType.List,
                Required: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(Value: "0", Display: "Payable/discount account"),
                    new FieldListItemMetadata(Value: "1", Display: "Purchasing offset account"),
                }
            },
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
