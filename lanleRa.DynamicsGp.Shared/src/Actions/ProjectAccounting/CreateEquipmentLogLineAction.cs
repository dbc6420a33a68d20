/*
 * Describes a create operation for equipment log lines as metadata only: one method reports the
 * action record and the other lists the fields a caller may supply for a single line. The fields
 * begin with the same identifying names as the header action, without its batch number. After them
 * come a line item sequence, project and cost category, begin and end times, quantity, billing
 * type, unit of measure, unit and total cost, a note text and the user-defined strings. Nothing
 * here reads the request or sends data.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The action name and entity key repeat in GetActionMetadata and must be kept identical there.
/// </summary>
[EntityAction("taPAEquipLogLineInsert", "pa-equipment-log-line")]
public class CreateEquipmentLogLineAction : GpBaseAction
{
    /// <summary>
    /// Awaits nothing and ignores the request, so every call yields an equal, already completed
    /// result.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The name and key match the attribute; only the label and ActionType.Create add
        // information.
        return new ActionMetadata("taPAEquipLogLineInsert", "Create equipment log line", ActionType.Create, "pa-equipment-log-line");
    }

    /// <summary>
    /// A fresh list on each call; every field passes false as its fourth argument, and unit cost,
    /// total cost and quantity are each declared Decimal.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Entry order is the order callers see; the billing type options pair "1" Standard, "2" No
        // charge and "3" No billing.
        return
        [
            new FieldMetadata("I_vPAEQLTRX", "PA equipment log transaction type", FieldType.List, false)
            {
                // Same two codes as the header action's transaction type field.
                ListItems = [new FieldListItemMetadata("1", "Standard"), new FieldListItemMetadata("2", "Referenced")]
            },
            new FieldMetadata("I_vPAEQLOGNO", "PA equipment log document number", FieldType.String, false),
            new FieldMetadata("I_vPADOCDT", "PA change order date", FieldType.DateTime, false),
            new FieldMetadata("I_vPAEQUIPTID", "PA equipment ID", FieldType.String, false),
            new FieldMetadata("I_vPAREPD", "PA reporting period", FieldType.Integer, false),
            new FieldMetadata("I_vPAREPDT", "PA reporting period begin date", FieldType.DateTime, false),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("I_vPAREFNO", "PA reference document number", FieldType.String, false),
            new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Integer, false),
            new FieldMetadata("I_vPADT", "Scheduled date", FieldType.DateTime, false),
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.String, false),
            new FieldMetadata("I_vPACOSTCATID", "PA cost category ID", FieldType.String, false),
            new FieldMetadata("I_vPATB", "PA time begin", FieldType.DateTime, false),
            new FieldMetadata("I_vPATE", "PA time end", FieldType.DateTime, false),
            new FieldMetadata("I_vPAQtyQ", "PA quantity", FieldType.Decimal, false),
            new FieldMetadata("I_vPAbllngtype", "PA billing type", FieldType.List, false)
            {
                ListItems = [new FieldListItemMetadata("1", "Standard"), new FieldListItemMetadata("2", "No charge"), new FieldListItemMetadata("3", "No billing")]
            },
            new FieldMetadata("I_vPAUnit_of_Measure", "PA unit of measure", FieldType.String, false),
            new FieldMetadata("I_vPAUNITCOST", "PA unit costs", FieldType.Decimal, false),
            new FieldMetadata("I_vPATOTCST", "PA total cost", FieldType.Decimal, false),
            new FieldMetadata("I_vPAtx500", "PA billing note text", FieldType.String, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        ];
    }
}
