using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.GeneralLedger;

/// <summary>
/// GP <c>taCreateAccountCategory</c> create: creates a general ledger account category
/// with user-defined fields.
/// </summary>
[EntityAction("taCreateAccountCategory", "account-category", false)]
public class CreateAccountCategoryAction : GpBaseAction
{
    /// <summary>
    /// The Name "taCreateAccountCategory" carries no "-create" suffix, unlike the account action.
    /// It must equal the attribute's first argument, and its entity "account-category" differs from
    /// the "gl-account" entity used by the account action.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            Name: "taCreateAccountCategory",
            Description: "Create account category",
            ActionType: ActionType.Create,
            Entity: "account-category");
    }

    /// <summary>
    /// Returns a fresh list with only the category description, the requester flag and five
    /// user-defined strings, all optional. There is no I_vUpdateIfExists field here, so this
    /// metadata offers no update choice.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                Name: "I_vACCATDSC",
                Description: "Account category description",
                FieldType: FieldType.String,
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
