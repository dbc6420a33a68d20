/*
 * Declares the shift code update action. The routing attribute and GetActionMetadata name the same
 * key and entity, and GetFields lists the thirteen values a caller may supply. The only selects
 * are an active flag and the shared update-if-exists codes. Neither method uses its request or any
 * state.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Key and entity name are repeated in GetActionMetadata and must change together.
/// </summary>
[EntityAction("taCreateShiftCode-update", "shift-code")]
public class UpdateShiftCodeAction : GpBaseAction
{
    /// <summary>
    /// Declared async but awaits nothing, so the returned task is already complete; the request is
    /// ignored.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The first and fourth strings must equal the attribute's "taCreateShiftCode-update" and
        // "shift-code". The Update type and the label are set only here.
        return new ActionMetadata("taCreateShiftCode-update", "Update shift code", Microservice.Shared.Enums.ActionType.Update, "shift-code");
    }

    /// <summary>
    /// All fields are optional here, and the two numeric kinds differ: shift type is Numeric while
    /// amount and percentage are Decimal, so fractional values are only expected for the latter
    /// two.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Built fresh on each call. The Inactive field uses code 0 for Active and 1 for Inactive,
        // so a mapping meant to keep a shift active must pick 0 even though the field is named
        // Inactive. Update if exists keeps the same 0, 1 and 2 codes as the other payroll update
        // actions.
        return [
            new FieldMetadata("I_vSHFTCODE", "Shift code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vDSCRIPTN", "Description", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vSHFTTYPE", "Shift type", Microservice.Shared.Enums.FieldType.Numeric, false),
            new FieldMetadata("I_vSHFTAMT", "Shift amount", Microservice.Shared.Enums.FieldType.Decimal, false),
            new FieldMetadata("I_vSHFTPCT", "Shift percentage", Microservice.Shared.Enums.FieldType.Decimal, false),
            new FieldMetadata("I_vINACTIVE", "Inactive", Microservice.Shared.Enums.FieldType.Select, false)
            {ListItems = [
                new FieldListItemMetadata("0", "Active"),
                new FieldListItemMetadata("1", "Inactive"),
            ]},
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
