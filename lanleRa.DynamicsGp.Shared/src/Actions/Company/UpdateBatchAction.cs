/*
 * Describes the update action for company batch headers. GetActionMetadata returns its identity as
 * an update on the "cmp-batch" entity. GetFields returns the batch fields with their types and,
 * for series and frequency, their allowed codes. Both methods ignore the request and build new
 * objects on each call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Microsoft.Data.SqlClient;
using System.Text.Json;

namespace lanleRa.DynamicsGp.Shared.Actions.Company;

/// <summary>
/// The name is a base name with a "-update" suffix, and the same full string is repeated in
/// GetActionMetadata. This attribute uses the two-argument form, with no third flag.
/// </summary>
[EntityAction("taCreateUpdateBatchHeaderRcd-update", "cmp-batch")]
public class UpdateBatchAction : GpBaseAction
{
  /// <summary>
  /// Returns a constant descriptor with ActionType.Update; nothing is awaited, so the task is
  /// complete when it is returned.
  /// </summary>
  public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
  {
    return new ActionMetadata("taCreateUpdateBatchHeaderRcd-update", "Update batch", ActionType.Update, "cmp-batch");
  }

  /// <summary>
  /// Returns a new list on each call, with each entry built as key, label and type, in the order
  /// written.
  /// </summary>
  public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
  {
    // Several count and flag fields, such as origin, post to GL, payment method and break-down,
    // are typed Integer rather than List, so no allowed values are published for them and a caller
    // gets only the type. Series and frequency are the only list fields here, and both number
    // their codes from "1". The same code means different things in each: "5" is Inventory in
    // series and Monthly in frequency. Approval is YesNo, while its date and user are plain Date
    // and String fields.
    return new List<FieldMetadata>
        {
            new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.String),
            new FieldMetadata("I_vBCHCOMNT", "Batch comment", FieldType.String),
            new FieldMetadata("I_vSERIES", "Series", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "All"),
                    new FieldListItemMetadata("2", "Financial"),
                    new FieldListItemMetadata("3", "Sales"),
                    new FieldListItemMetadata("4", "Purchasing"),
                    new FieldListItemMetadata("5", "Inventory"),
                    new FieldListItemMetadata("6", "Payroll"),
                    new FieldListItemMetadata("7", "Project")
                }
            },
            new FieldMetadata("I_vGLPOSTDT", "GL posting date", FieldType.Date),
            new FieldMetadata("I_vBCHSOURC", "Batch source", FieldType.String),
            new FieldMetadata("I_vDOCAMT", "Batch total", FieldType.Money),
            new FieldMetadata("I_vORIGIN", "Origin", FieldType.Integer),
            new FieldMetadata("I_vNUMOFTRX", "Number of trx", FieldType.Integer),
            new FieldMetadata("I_vCHEKBKID", "Checkbook ID", FieldType.String),
            new FieldMetadata("I_vCNTRLTOT", "Control total", FieldType.Money),
            new FieldMetadata("I_vCNTRLTRX", "Control transaction count", FieldType.Integer),
            new FieldMetadata("I_vPOSTTOGL", "Post to GL", FieldType.Integer),
            new FieldMetadata("I_vPmtMethod", "Payment method radio group", FieldType.Integer),
            new FieldMetadata("I_vEFTFileFormat", "EFT file format", FieldType.Integer),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.YesNo),
            new FieldMetadata("I_vBRKDNALL", "Break down alloc", FieldType.Integer),
            new FieldMetadata("I_vUSERID", "User ID", FieldType.String),
            new FieldMetadata("I_vBACHFREQ", "Batch frequency", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Single use"),
                    new FieldListItemMetadata("2", "Weekly"),
                    new FieldListItemMetadata("3", "Biweekly"),
                    new FieldListItemMetadata("4", "Semimonthly"),
                    new FieldListItemMetadata("5", "Monthly"),
                    new FieldListItemMetadata("6", "Bimonthly"),
                    new FieldListItemMetadata("7", "Quarterly"),
                    new FieldListItemMetadata("8", "Miscellaneous")
                }
            },
            new FieldMetadata("I_vRECPSTGS", "Recurring posting count", FieldType.Integer),
            new FieldMetadata("I_vMSCBDINC", "Miscellaneous frequency days", FieldType.Integer),
            new FieldMetadata("I_vAPPROVL", "Approval", FieldType.YesNo),
            new FieldMetadata("I_vAPPRVLDT", "Approval date", FieldType.Date),
            new FieldMetadata("I_vAPRVLUSERID", "Approval user ID", FieldType.String),
            new FieldMetadata("I_vTRXSOURC", "Transaction source", FieldType.String),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
  }
}
