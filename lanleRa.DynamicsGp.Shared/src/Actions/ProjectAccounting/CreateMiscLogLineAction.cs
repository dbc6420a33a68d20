/*
 * Describes a create operation for miscellaneous log lines as metadata only. The fields start with
 * the same identifying names as the miscellaneous header action, without its batch number, then
 * list a line item sequence, date, project and cost category, quantity, billing type, unit of
 * measure, unit and total cost, note text and user-defined strings. Unlike the equipment line
 * action it has no begin or end time fields. Neither method reads its request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The name and key must stay equal to those returned by GetActionMetadata.
/// </summary>
[EntityAction("taPAMiscLogLineInsert", "pa-misc-log-line")]
public class CreateMiscLogLineAction : GpBaseAction
{
    /// <summary>
    /// Awaits nothing and ignores the request, so the same completed result returns each time.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Repeats the attribute strings with a display label and ActionType.Create.
        return new ActionMetadata("taPAMiscLogLineInsert", "Create misc log line", ActionType.Create, "pa-misc-log-line");
    }

    /// <summary>
    /// Builds a new list per call; every field passes false as its fourth argument.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Entry order is preserved for callers; billing type offers codes "1", "2" and "3" as in
        // the equipment line action.
        return
        [
            new FieldMetadata("I_vPSMISCLTRXTYPE", "Miscellaneous log transaction type", FieldType.List, false)
            {
                // Same two transaction type codes as the miscellaneous header action.
                ListItems = [new FieldListItemMetadata("1", "Standard"), new FieldListItemMetadata("2", "Referenced")]
            },
            new FieldMetadata("I_vPAMISCLDOCNO", "PA miscellaneous log number", FieldType.String, false),
            new FieldMetadata("I_vPADOCDT", "PA change order date", FieldType.DateTime, false),
            new FieldMetadata("I_vPSMISCID", "PA miscellaneous ID", FieldType.String, false),
            new FieldMetadata("I_vPAREPD", "PA reporting period", FieldType.Integer, false),
            new FieldMetadata("I_vPAREPDT", "PA reporting period begin date", FieldType.DateTime, false),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("I_vPAREFNO", "PA reference document number", FieldType.String, false),
            new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Integer, false),
            new FieldMetadata("I_vPADT", "Scheduled date", FieldType.DateTime, false),
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.String, false),
            new FieldMetadata("I_vPACOSTCATID", "PA cost category ID", FieldType.String, false),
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
