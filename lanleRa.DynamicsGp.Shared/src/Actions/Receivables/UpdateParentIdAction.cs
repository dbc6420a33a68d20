/*
 * Publishes the schema for an Update action on the rm-customer entity keyed by a corporate
 * customer number. Besides that number, GetFields offers five integer-typed flag fields, one
 * list-typed choice of create or update behaviour, a requester flag and five user-defined strings.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Id and entity repeat those in GetActionMetadata and should change together.
/// </summary>
[EntityAction("taCreateParentID-update", "rm-customer")]
public class UpdateParentIdAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateParentID-update", "Update parent id", ActionType.Update, "rm-customer");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vUpdateIfExists accepts only "0", "1" or "2" as string codes; the five integer fields
        // have no ListItems, so no set of allowed values is published for them.
        return new List<FieldMetadata>
        {
            new("I_vCPRCSTNM", "Corporate customer number", FieldType.String),
            new("I_vNAALLOWRECEIPTS", "Naallowreceipts", FieldType.Integer),
            new("I_vNACREDITCHECK", "Nacreditcheck", FieldType.Integer),
            new("I_vNAFINANCECHARGE", "Nafinancecharge", FieldType.Integer),
            new("I_vNAHOLDINACTIVE", "Naholdinactive", FieldType.Integer),
            new("I_vNADEFPARENTVEN", "Nadefaultparentsvendor", FieldType.Integer),
            new("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Create only"),
                    new("1", "Update if exists"),
                    new("2", "Create, do not update")
                }
            },
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
    }
}
