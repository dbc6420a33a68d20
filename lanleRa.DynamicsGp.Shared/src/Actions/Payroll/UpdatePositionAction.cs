/*
 * Declares the position update action for the connector. The routing attribute and
 * GetActionMetadata carry the same key and entity, and GetFields lists the position values a
 * caller may map, including code lists for EEO class and FLSA status. Both overrides return
 * constants built on each call, read nothing from the request and share no state, so they can be
 * called in any order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The key and entity name here must stay equal to the ones in GetActionMetadata, since routing and
/// metadata are matched by these strings.
/// </summary>
[EntityAction("taCreatePosition-update", "position")]
public class UpdatePositionAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited and the request is ignored; the same metadata is returned for every
    /// caller.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Only the label differs from the attribute's strings. The key "taCreatePosition-update"
        // and the entity "position" must be typed exactly as in the attribute, since nothing here
        // derives one from the other.
        return new ActionMetadata("taCreatePosition-update", "Update position", Microservice.Shared.Enums.ActionType.Update, "position");
    }

    /// <summary>
    /// Select fields send the first value of each list item, so stored mappings hold codes like "1"
    /// or "10" rather than the labels, and renumbering an item changes what existing mappings send.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Seventeen fields come back in a new list on each call. EEO class codes run from 1 to 10,
        // with the executive category last as "10"; the codes are strings, so "10" is its own
        // two-character value. FLSA status uses 1 to 3. Update if exists uses 0, 1 and 2 with the
        // same labels as the other payroll update actions, so a stored value means the same choice
        // in each. Change date is the only Date field. The field keyed I_vREVIEWSETUPNAME_I is
        // shown as Review type, so trace it by key rather than by label.
        return [
            new FieldMetadata("I_vJOBTITLE", "Job title", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vDSCRIPTN", "Description", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vEEOCLASS_I", "Eeo class", Microservice.Shared.Enums.FieldType.Select, false)
            {ListItems=[
                new FieldListItemMetadata("1", "First/Mid-Level Officials and Mgrs"),
                new FieldListItemMetadata("2", "Professionals"),
                new FieldListItemMetadata("3", "Technicians"),
                new FieldListItemMetadata("4", "Sales Workers"),
                new FieldListItemMetadata("5", "Administrative Support Workers"),
                new FieldListItemMetadata("6", "Craft Workers"),
                new FieldListItemMetadata("7", "Operatives"),
                new FieldListItemMetadata("8", "Laborers and Helpers"),
                new FieldListItemMetadata("9", "Service Workers"),
                new FieldListItemMetadata("10", "Exec/Sr Level Officials and Mgrs"),
            ]},
            new FieldMetadata("I_vFLSASTATUS", "Flsa status", Microservice.Shared.Enums.FieldType.Select, false)
            {ListItems =[
                new FieldListItemMetadata("1", "Exempt"),
                new FieldListItemMetadata("2", "Non-Exempt Salaried"),
                new FieldListItemMetadata("3", "Non-Exempt Hourly"),
            ]},
            new FieldMetadata("I_vREPORTSTOPOS", "Reports to position", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vREVIEWSETUPNAME_I", "Review type", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vSKILLSET_I", "Skill set", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vTXTFIELD", "Text field", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vCHANGEBY_I", "Change by", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vCHANGEDATE_I", "Change date", Microservice.Shared.Enums.FieldType.Date, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", Microservice.Shared.Enums.FieldType.Select, false)
            {ListItems = [
                new FieldListItemMetadata("0", "Create only"),
                new FieldListItemMetadata("1", "Update if exists"),
                new FieldListItemMetadata("2", "Create, do not update"),
            ]},
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", Microservice.Shared.Enums.FieldType.Switch, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", Microservice.Shared.Enums.FieldType.Text, false),
        ];
    }
}
