/*
 * Describes a create action that attaches a currency to a general ledger account. The key
 * "taCreateAccountCurrencies" and the entity "gl-account" appear both in the class attribute and
 * in GetActionMetadata. GetFields returns ten input fields: account number and currency ID as
 * strings, a revalue flag, two choice lists for revaluation method and posting target, and five
 * user-defined strings. Neither method looks at the MetadataRequest, so the metadata is identical
 * for every request, and no field is flagged as a default.
 */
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
    /// The entity is the shared "gl-account" rather than one of its own. Both strings must stay
    /// identical to the EntityAction attribute on the class.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            action: "taCreateAccountCurrencies",
            name: "Create account currency",
            type: ActionType.Create,
            entity: "gl-account");
    }

    /// <summary>
    /// Each call builds a fresh list, so callers may change the returned list without affecting
    /// later calls.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // For the two List fields, the value carried is the string in value, not the label. For
        // example, picking "Period balance" for revalue how gives "1", and picking
        // "Payable/discount account" for post results to gives "0". Both lists number their
        // options from "0".
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                field: "I_vAccount_Number",
                name: "Account number",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vCURNCYID",
                name: "Currency ID",
                type: FieldType.String,
                defaultField: false),
            new FieldMetadata(
                field: "I_vREVALUE",
                name: "Revalue",
                type: FieldType.Bool,
                defaultField: false),
            new FieldMetadata(
                field: "I_vREVLUHOW",
                name: "Revalue how",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "0", label: "Net change"),
                    new FieldListItemMetadata(value: "1", label: "Period balance"),
                }
            },
            new FieldMetadata(
                field: "I_vPost_Results_To",
                name: "Post results to",
                type: FieldType.List,
                defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(value: "0", label: "Payable/discount account"),
                    new FieldListItemMetadata(value: "1", label: "Purchasing offset account"),
                }
            },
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
