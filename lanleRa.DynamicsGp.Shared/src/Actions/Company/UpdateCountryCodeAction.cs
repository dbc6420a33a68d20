/*
 * Describes the update action for country codes, giving its identity on the "country-code" entity
 * and the fields it accepts: code, description, a YesNo flag, a mode list and user-defined
 * strings.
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
/// Uses the two-argument attribute form, and the "-update" name is repeated exactly in
/// GetActionMetadata.
/// </summary>
[EntityAction("taUpdateCreateCountryCode-update", "country-code")]
public class UpdateCountryCodeAction : GpBaseAction
{
  public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
  {
    return new ActionMetadata("taUpdateCreateCountryCode-update", "Update country code", ActionType.Update, "country-code");
  }

  public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
  {
    // The update-if-exists field is a list of three modes with codes "0" to "2". It starts at
    // zero, unlike the batch lists, so code "1" is labelled Update if exists and code "0" Create
    // only. Both methods ignore the request and return new objects on each call.
    return new List<FieldMetadata>
        {
            new FieldMetadata("I_vCCode", "Country code", FieldType.String),
            new FieldMetadata("I_vCCodeDesc", "Country code description", FieldType.String),
            new FieldMetadata("I_vECFLAG", "Ec member flag", FieldType.YesNo),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.YesNo),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
  }
}
