/*
 * Describes a payroll location creation action on the "payroll-location" route and the fields it
 * accepts. GetActionMetadata hands back the identifier and route from the attribute with a display
 * label. GetFields lists an ID and name, a contact, three address lines, city, county, state, zip,
 * country, three phones, fax and a country code, all as Text. After these come an update-if-exists
 * choice, a Boolean requester flag and five user-defined fields. Neither method uses its request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The same identifier and route are written again in GetActionMetadata, so a rename must touch
/// both places.
/// </summary>
[EntityAction("taCreateLocation-create", route: "payroll-location")]
public class CreatePayrollLocationAction : GpBaseAction
{
    /// <summary>
    /// The request is not read, so the metadata is identical on every call.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            "taCreateLocation-create",
            "Create payroll location",
            route: "payroll-location"
        );
    }

    /// <summary>
    /// Builds a new list each time. The order here is the order callers see.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Zip code and phone numbers are Text rather than Integer, so leading zeros and
        // punctuation are kept as entered. Update-if-exists uses string keys "0" to "2".
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vLOCATNID", "Location ID", FieldType.Text),
            new FieldMetadata("I_vLOCATNNM", "Location name", FieldType.Text),
            new FieldMetadata("I_vADRCNTCT", "Address contact", FieldType.Text),
            new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.Text),
            new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.Text),
            new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.Text),
            new FieldMetadata("I_vCITY", "City", FieldType.Text),
            new FieldMetadata("I_vCOUNTY", "County", FieldType.Text),
            new FieldMetadata("I_vSTATE", "State", FieldType.Text),
            new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.Text),
            new FieldMetadata("I_vCOUNTRY", "Country", FieldType.Text),
            new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.Text),
            new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.Text),
            new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.Text),
            new FieldMetadata("I_vFAXNUMBR", "Fax number", FieldType.Text),
            new FieldMetadata("I_vCCode", "Country code", FieldType.Text),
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
