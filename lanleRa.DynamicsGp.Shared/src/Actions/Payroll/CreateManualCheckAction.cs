/*
 * Describes an action that creates a payroll manual check header on the payroll-check entity. It
 * returns constant metadata and the fields a request may set, such as check type, batch,
 * checkbook, check number, posted date and employee.
 */
using Microsoft.Data.SqlClient;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.ConnectorLib;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The identifier names a header insert. The attribute and GetActionMetadata repeat it separately,
/// so both must change together.
/// </summary>
[EntityAction("taCreateManualCheckHeaderInsert", "payroll-check", UseLedgerCompany: false)]
public class CreateManualCheckAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The entity key here is payroll-check, not the upr-employee key used by the employee tax
        // actions.
        return new ActionMetadata("taCreateManualCheckHeaderInsert", "Create manual check", ActionType.Create, "payroll-check");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Manual check type is the only list field and accepts 0, 1 or 2. Posted date is the only
        // Date field here. Use GP default payment number is a Boolean next to the Numeric
        // Payment/adjustment number field, and this metadata states no rule linking the two. User
        // ID is a plain String.
        return new List<FieldMetadata>()
        {
            new("I_vMLCHKTYP", "Manual check type", FieldType.List)
                { ListItems = [new("0", "Manual check type"), new("1", "Adjustment"), new("2", "Beginning balance")] },
            new("I_vPYADNMBR", "Payment/adjustment number", FieldType.Numeric),
            new("I_vBACHNUMB", "Batch number", FieldType.String),
            new("I_vCHEKBKID", "Checkbook ID", FieldType.String),
            new("I_vCHEKNMBR", "Check number", FieldType.String),
            new("I_vPOSTEDDT", "Posted date", FieldType.Date),
            new("I_vEMPLOYID", "Employee ID", FieldType.String),
            new("I_vUSEGPPYADNMBR", "Use GP default payment number", FieldType.Boolean),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSERID", "User ID", FieldType.String),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
    }
}
