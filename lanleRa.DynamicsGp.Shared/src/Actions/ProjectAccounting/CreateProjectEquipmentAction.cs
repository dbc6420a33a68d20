/*
 * Describes the insert action for project equipment. The attribute and GetActionMetadata name the
 * same action and group, and GetFields returns the inputs as name, label and type entries, built
 * from constants on each call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// Uses the same action name and group as GetActionMetadata, so keep the two sets of literals
/// matching.
/// </summary>
[EntityAction("taPAProjectEquip", "pa-project")]
public class CreateProjectEquipmentAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPAProjectEquip", "Create project equipment", ActionType.Insert, "pa-project");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Only the action field is a List. Its string codes run from "0" for all documents to "5",
        // with "4" and "5" choosing separate or combined documents for inserts and updates.
        List<FieldMetadata> fieldData =
        [
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.String),

            new FieldMetadata("I_vPAEQUIPTID", "PA equipment ID", FieldType.String),

            new FieldMetadata("I_vAction", "Type of data to return", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "All documents"),
                    new FieldListItemMetadata("1", "Inserts"),
                    new FieldListItemMetadata("2", "Updates"),
                    new FieldListItemMetadata("3", "Deletes"),
                    new FieldListItemMetadata("4", "Returns inserts and updates as separate documents"),
                    new FieldListItemMetadata("5", "Combines all inserts and updates into a single document")
                ]
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        ];
        // Returns a new list on each call, so callers may change it freely.
        return fieldData;
    }
}
