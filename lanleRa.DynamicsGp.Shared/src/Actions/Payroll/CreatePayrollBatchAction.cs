/*
 * Describes a payroll batch header creation action on the "payroll-batch" route and its input
 * fields. GetActionMetadata returns the attribute's identifier and route plus a label. GetFields
 * returns batch number, origin, comment, frequency, posted date, control counts, an
 * update-if-exists mode and user-defined text fields. The request is not read, so the result is
 * fixed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The identifier and route are duplicated as literals in GetActionMetadata and must be changed
/// together.
/// </summary>
[EntityAction("taCreatePayrollBatchHeaderInsert-create", route: "payroll-batch")]
public class CreatePayrollBatchAction : GpBaseAction
{
    /// <summary>
    /// The request is ignored, so the output is the same for every caller.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            "taCreatePayrollBatchHeaderInsert-create",
            "Create payroll batch",
            route: "payroll-batch"
        );
    }

    /// <summary>
    /// Each call builds a new list, so callers cannot alter the definitions seen by later calls.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Origin and frequency are plain Integers with no choice list. Update-if-exists maps "0",
        // "1" and "2" to its three modes.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.Text),
            new FieldMetadata("I_vUPRBCHOR", "Upr batch origin", FieldType.Integer),
            new FieldMetadata("I_vBCHCOMNT", "Batch comment", FieldType.Text),
            new FieldMetadata("I_vUPRBCHFR", "Upr batch frequency", FieldType.Integer),
            new FieldMetadata("I_vPOSTEDDT", "Posted date", FieldType.Date),
            new FieldMetadata("I_vCNTRLTRX", "Control transaction count", FieldType.Integer),
            new FieldMetadata("I_vCTRLEMPCT", "Control employee count", FieldType.Integer),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update"),
                },
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text),
        };
    }
}
