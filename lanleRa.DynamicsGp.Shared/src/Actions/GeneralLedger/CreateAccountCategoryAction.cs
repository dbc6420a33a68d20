/*
 * Describes a create action for general ledger account categories to the connector. The
 * EntityAction attribute on the class and GetActionMetadata both carry the key
 * "taCreateAccountCategory" and the entity "account-category", and the metadata marks the action
 * as ActionType.Create. GetFields lists the seven input fields a caller may supply: a string
 * description, a boolean requester flag and five free-text user-defined strings. Neither method
 * reads its MetadataRequest, so every request gets the same answer, and no field is marked as a
 * default field.
 */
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
    /// Returns fixed values whose action key and entity repeat the EntityAction attribute above, so
    /// a change to one should be mirrored in the other.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            action: "taCreateAccountCategory",
            name: "Create account category",
            type: ActionType.Create,
            entity: "account-category");
    }

    /// <summary>
    /// Builds a new list on every call, so a caller that adds or removes entries does not change
    /// what later calls return.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                field: "I_vACCATDSC",
                name: "Account category description",
                type: FieldType.String,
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
