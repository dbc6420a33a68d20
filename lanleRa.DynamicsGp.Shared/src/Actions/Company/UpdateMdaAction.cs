/*
 * Describes the update action for the "gl-mda" entity. GetActionMetadata returns its constant
 * identity and GetFields returns a new list of eight fields; neither reads the request.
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
/// Unlike the other update actions, this name has no "-update" suffix.
/// </summary>
[EntityAction("taMdaUpdate", "gl-mda")]
public class UpdateMdaAction : GpBaseAction
{
  public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
  {
    return new ActionMetadata("taMdaUpdate", "Update mda", ActionType.Update, "gl-mda");
  }

  public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
  {
    return new List<FieldMetadata>
        {
            new FieldMetadata("I_vDTASERIES", "Dta_series", FieldType.List)
            {
                // The series codes are not consecutive ("2", "3", "4", "11" and "12"), so they
                // cannot be derived from list position; for example, the SOP item has code "11".
                // Account index and sequence number are plain Integer fields with no allowed-value
                // list.
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("2", "GL"),
                    new FieldListItemMetadata("3", "RM"),
                    new FieldListItemMetadata("4", "PM"),
                    new FieldListItemMetadata("11", "SOP"),
                    new FieldListItemMetadata("12", "POP")
                }
            },
            new FieldMetadata("I_vACTINDX", "Account index", FieldType.Integer),
            new FieldMetadata("I_vSEQNUMBR", "Sequence number", FieldType.Integer),
            new FieldMetadata("I_vDTAREF", "Dta_reference", FieldType.String),
            new FieldMetadata("I_vDTAQNTY", "Dta_quantity", FieldType.Money),
            new FieldMetadata("I_vGROUPID", "Dta_group_id", FieldType.String),
            new FieldMetadata("I_vCODEID", "Dta_code_id", FieldType.String),
            new FieldMetadata("I_vPOSTDESC", "Dta_posting_descr", FieldType.String)
        };
  }
}
