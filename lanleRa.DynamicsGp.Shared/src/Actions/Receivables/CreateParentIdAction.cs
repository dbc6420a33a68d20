/*
 * Publishes the metadata for a create action on the rm-customer entity for a parent ID record
 * keyed by a corporate customer number. The attribute and GetActionMetadata both use
 * taCreateParentID-create. GetFields returns a fixed, freshly built list of inputs, and the
 * request is never read by either method.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Same entity as the address and item actions, so all three actions here hang off rm-customer.
/// </summary>
[EntityAction("taCreateParentID-create", "rm-customer", false)]
public class CreateParentIdAction : GpBaseAction
{
    /// <summary>
    /// Always returns the same descriptor. Its action and entity strings repeat the attribute's
    /// first two arguments, and nothing is awaited.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            action: "taCreateParentID-create",
            name: "Create parent id",
            type: ActionType.Create,
            entity: "rm-customer");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vCPRCSTNM and the five user-defined fields are Strings, and I_vRequesterTrx is a
        // Boolean. The five NA flags are plain Integers with no ListItems, so their allowed values
        // are not listed here. I_vUpdateIfExists is the only Enum; it accepts the codes 0, 1 or 2
        // with the same labels as in the address action.
        return
        [
            new FieldMetadata(
                "I_vCPRCSTNM",
                "Corporate customer number",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vNAALLOWRECEIPTS",
                "Naallowreceipts",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vNACREDITCHECK",
                "Nacreditcheck",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vNAFINANCECHARGE",
                "Nafinancecharge",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vNAHOLDINACTIVE",
                "Naholdinactive",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vNADEFPARENTVEN",
                "Nadefaultparentsvendor",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vUpdateIfExists",
                "Update if exists",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "Create only"),
                new FieldListItemMetadata("1", "Update if exists"),
                new FieldListItemMetadata("2", "Create, do not update")} },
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
