/*
 * Declares the create action for the "internet-address" entity as metadata: a fixed descriptor and
 * the fields, starting with a choice of which kind of master record the address belongs to. The
 * master record ID and address code follow, then eight Inet slots, a messenger address and e-mail
 * recipient fields. Both methods ignore the request and return new objects.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Company;

/// <summary>
/// The key "taCreateInternetAddresses" ends in a plural while the entity key is singular; both
/// strings are repeated verbatim in GetActionMetadata.
/// </summary>
[EntityAction("taCreateInternetAddresses", "internet-address")]
public class CreateInternetAddressAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateInternetAddresses", "Create internet address", ActionType.Create, "internet-address");
    }

    /// <summary>
    /// The request is not read, so the field set is the same on every call, and each field passes
    /// false as its fourth argument.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return new List<FieldMetadata>
        {
            new("I_vMaster_Type", "Master type", FieldType.ListItem, false)
            {
                // Master type codes are three-letter strings, not numbers: a customer record is
                // sent as "CUS" and a vendor record as "VEN". The Master record ID field is a
                // plain string, so nothing here ties it to the chosen type.
                ListItems = new List<FieldListItemMetadata>
                {
                    new("CUS", "Customer record"),
                    new("ITM", "Item record"),
                    new("VEN", "Vendor record"),
                    new("CMP", "Company record"),
                    new("SLP", "Salesperson record"),
                    new("EMP", "Employee record"),
                }
            },
            new("I_vMaster_ID", "Master record ID", FieldType.String, false),
            new("I_vADRSCODE", "Address code", FieldType.String, false),
            new("I_vINET1", "Inet1", FieldType.String, false),
            new("I_vINET2", "Inet2", FieldType.String, false),
            new("I_vINET3", "Inet3", FieldType.String, false),
            new("I_vINET4", "Inet4", FieldType.String, false),
            new("I_vINET5", "Inet5", FieldType.String, false),
            new("I_vINET6", "Inet6", FieldType.String, false),
            new("I_vINET7", "Inet7", FieldType.String, false),
            new("I_vINET8", "Inet8", FieldType.String, false),
            new("I_vINETINFO", "Inetinfo", FieldType.String, false),
            new("I_vMessenger_Address", "Messenger address", FieldType.String, false),
            new("I_vEmailBccAddress", "Email bcc address", FieldType.String, false),
            new("I_vEmailCcAddress", "Email cc address", FieldType.String, false),
            new("I_vEmailToAddress", "Email to address", FieldType.String, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
        };
    }
}
