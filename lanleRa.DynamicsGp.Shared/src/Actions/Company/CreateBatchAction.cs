/*
 * Describes the create-batch action for the "cmp-batch" entity as metadata only: an action
 * descriptor plus the list of input fields a caller may fill, two of them with fixed choice lists.
 * Nothing here reads or writes batch data; both methods build and return new objects on each call.
 * The action key appears in both the attribute and GetActionMetadata.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Company;

/// <summary>
/// The attribute and GetActionMetadata carry the same two strings,
/// "taCreateUpdateBatchHeaderRcd-create" and "cmp-batch". Renaming one without the other leaves
/// them out of step.
/// </summary>
[EntityAction("taCreateUpdateBatchHeaderRcd-create", "cmp-batch")]
public class CreateBatchAction : GpBaseAction
{
    /// <summary>
    /// Has no await, so it runs synchronously and returns an already completed task. The request
    /// argument is not read, so every request gets the same descriptor.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateUpdateBatchHeaderRcd-create", "Create batch", ActionType.Create, "cmp-batch");
    }

    /// <summary>
    /// Builds a fresh list on every call, so a caller that changes the returned list does not
    /// affect later calls. The request is ignored, and every field passes false as its fourth
    /// argument.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // For ListItem fields the stored value is the first string and the label the second, and
        // the codes are strings even when numeric. For example, a caller choosing "Monthly" batch
        // frequency supplies "5", and choosing "Purchasing" series supplies "4". Series codes run
        // 1 to 7 and frequency codes 1 to 8, each starting at 1.
        return new List<FieldMetadata>
        {
            new("I_vBACHNUMB", "Batch number", FieldType.String, false),
            new("I_vBCHCOMNT", "Batch comment", FieldType.String, false),
            new("I_vSERIES", "Series", FieldType.ListItem, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "All"),
                    new("2", "Financial"),
                    new("3", "Sales"),
                    new("4", "Purchasing"),
                    new("5", "Inventory"),
                    new("6", "Payroll"),
                    new("7", "Project"),
                }
            },
            new("I_vGLPOSTDT", "GL posting date", FieldType.Date, false),
            new("I_vBCHSOURC", "Batch source", FieldType.String, false),
            new("I_vDOCAMT", "Batch total", FieldType.Number, false),
            new("I_vORIGIN", "Origin", FieldType.Int, false),
            new("I_vNUMOFTRX", "Number of trx", FieldType.Int, false),
            new("I_vCHEKBKID", "Checkbook ID", FieldType.String, false),
            new("I_vCNTRLTOT", "Control total", FieldType.Number, false),
            new("I_vCNTRLTRX", "Control transaction count", FieldType.Int, false),
            new("I_vPOSTTOGL", "Post to GL", FieldType.Int, false),
            new("I_vPmtMethod", "Payment method radio group", FieldType.Int, false),
            new("I_vEFTFileFormat", "EFT file format", FieldType.Int, false),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new("I_vBRKDNALL", "Break down alloc", FieldType.Int, false),
            new("I_vUSERID", "User ID", FieldType.String, false),
            new("I_vBACHFREQ", "Batch frequency", FieldType.ListItem, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("1", "Single use"),
                    new("2", "Weekly"),
                    new("3", "Biweekly"),
                    new("4", "Semimonthly"),
                    new("5", "Monthly"),
                    new("6", "Bimonthly"),
                    new("7", "Quarterly"),
                    new("8", "Miscellaneous"),
                }
            },
            new("I_vRECPSTGS", "Recurring posting count", FieldType.Int, false),
            new("I_vMSCBDINC", "Miscellaneous frequency days", FieldType.Int, false),
            new("I_vAPPROVL", "Approval", FieldType.Boolean, false),
            new("I_vAPPRVLDT", "Approval date", FieldType.Date, false),
            new("I_vAPRVLUSERID", "Approval user ID", FieldType.String, false),
            new("I_vTRXSOURC", "Transaction source", FieldType.String, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
        };
    }
}
