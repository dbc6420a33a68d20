/*
 * Supplies connector metadata for creating an address under a pm-vendor record. The attribute
 * registers the action identifier, GetActionMetadata reports it as a Create action, and GetFields
 * lists its 25 input fields. Neither method reads its request, so the output is fixed. The Update
 * if exists options, with codes "0", "1" and "2", match those of the vendor create action.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// This action shares the pm-vendor entity with the other vendor actions, and the identifier here,
/// repeated verbatim in GetActionMetadata, is what tells it apart in the attribute.
/// </summary>
[EntityAction("taCreateVendorAddress-create", "pm-vendor")]
public class CreateVendorAddressAction : GpBaseAction
{
    /// <summary>
    /// Takes positional arguments: identifier, display name, action type, entity. Although marked
    /// async, it completes synchronously.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        new("taCreateVendorAddress-create", "Create vendor address", ActionType.Create, "pm-vendor");

    /// <summary>
    /// Vendor ID and Address code come first. Country code sits after the common options rather
    /// than with the address fields. The list is returned in declaration order, so moving entries
    /// changes the order callers see.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
        new()
        {
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.Text, false),
            new FieldMetadata("I_vADRSCODE", "Address code", FieldType.Text, false),
            new FieldMetadata("I_vUPSZONE", "UPS zone", FieldType.Text, false),
            new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.Text, false),
            new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.Text, false),
            new FieldMetadata("I_vVNDCNTCT", "Vendor contact", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.Text, false),
            new FieldMetadata("I_vCOUNTRY", "Country", FieldType.Text, false),
            new FieldMetadata("I_vCITY", "City", FieldType.Text, false),
            new FieldMetadata("I_vSTATE", "State", FieldType.Text, false),
            new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.Text, false),
            new FieldMetadata("I_vPHNUMBR1", "Phone number 1", FieldType.Text, false),
            new FieldMetadata("I_vPHNUMBR2", "Phone number 2", FieldType.Text, false),
            new FieldMetadata("I_vPHNUMBR3", "Phone 3", FieldType.Text, false),
            new FieldMetadata("I_vFAXNUMBR", "Fax number", FieldType.Text, false),

            // Common Options
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
            {
                ListItems = new()
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vCCode", "Country code", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        };
}
