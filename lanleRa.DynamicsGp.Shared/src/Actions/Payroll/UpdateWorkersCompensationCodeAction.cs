/*
 * Declares the workers compensation code update action. The routing attribute and
 * GetActionMetadata carry the same key and entity. GetFields lists sixteen values a caller may
 * map, from the code and state through the rate figures to the update-if-exists choice. No state
 * is kept and the request is never read, so each call returns an equal result.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Key and entity name are repeated in GetActionMetadata and must be changed in both places.
/// </summary>
[EntityAction("taCreateWorkersCompensationCode-update", "workers-compensation-code")]
public class UpdateWorkersCompensationCodeAction : GpBaseAction
{
    /// <summary>
    /// No await occurs, so the task is already complete when it is returned, and the request goes
    /// unused.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The key "taCreateWorkersCompensationCode-update" and the entity
        // "workers-compensation-code" must stay identical to the attribute's. Only the label and
        // the Update type are set solely in this call.
        return new ActionMetadata("taCreateWorkersCompensationCode-update", "Update workers compensation code", Microservice.Shared.Enums.ActionType.Update, "workers-compensation-code");
    }

    /// <summary>
    /// Amount, per unit, percent and wage limit are Decimal so fractions are allowed; the two
    /// method fields are Numeric and carry only a method code.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list comes back on each call. Unlike the Select fields, the two method fields
        // offer no list of codes, so nothing here limits which number is mapped to them. State
        // code is free text rather than a coded list. Update if exists keeps the 0, 1 and 2 codes
        // used by the other payroll update actions.
        return [
            new FieldMetadata("I_vWRKRCOMP", "Workers comp", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vSTATECD", "State code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vDSCRIPTN", "Description", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vWKCMPMTH", "Workers comp method", Microservice.Shared.Enums.FieldType.Numeric, false),
            new FieldMetadata("I_vWKCMPAMT", "Workers comp amount", Microservice.Shared.Enums.FieldType.Decimal, false),
            new FieldMetadata("I_vWKCMPUNT", "Workers comp per unit", Microservice.Shared.Enums.FieldType.Decimal, false),
            new FieldMetadata("I_vWKCMPCNT", "Workers comp percent", Microservice.Shared.Enums.FieldType.Decimal, false),
            new FieldMetadata("I_vWCMOTMTH", "Workers comp ot method", Microservice.Shared.Enums.FieldType.Numeric, false),
            new FieldMetadata("I_vWCWGLIMT", "Workers comp wage limit", Microservice.Shared.Enums.FieldType.Decimal, false),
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
