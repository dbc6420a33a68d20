/*
 * Supplies the metadata for a create action on a project billing cycle: the action's name, kind
 * and group, and the ten fields it accepts. Both methods only build new objects from literals, so
 * repeated calls return equal but separate results.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

[EntityAction("taPAProjectBillingCycle", "pa-project")]
public class CreateProjectBillingCycleAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The name and group literals repeat those in the EntityAction attribute and must be
        // changed together.
        return new ActionMetadata("taPAProjectBillingCycle", "Create project billing cycle", ActionType.Create, "pa-project");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The project number and billing format ID keys match the names the project action uses
        // for the same data, while the cycle ID key here has no trailing 1. I_vAction offers six
        // contiguous string codes, "0" to "5", identical to the project access action's list.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.String, false),
            new FieldMetadata("I_vPABILLCYCLEID", "PA billing cycle ID", FieldType.String, false),
            new FieldMetadata("I_vPABILLFORMAT", "PA billing format ID", FieldType.String, false),
            new FieldMetadata("I_vAction", "Type of data to return", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "All documents"),
                    new FieldListItemMetadata("1", "Inserts"),
                    new FieldListItemMetadata("2", "Updates"),
                    new FieldListItemMetadata("3", "Deletes"),
                    new FieldListItemMetadata("4", "Returns inserts and updates as separate documents"),
                    new FieldListItemMetadata("5", "Combines all inserts and updates into a single document")
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        };
    }
}
