/*
 * Supplies connector metadata for deleting a vendor address. It is registered under its identifier
 * and reported as a Delete action on pm-vendor with eight input fields. Unlike the two create
 * actions, it offers no Update if exists option.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

[EntityAction("taDeleteVendorAddress", "pm-vendor")]
public class DeleteVendorAddressAction : GpBaseAction
{
    /// <summary>
    /// Repeats the attribute's identifier. ActionType.Delete is what separates this action from the
    /// create actions on the same entity.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
        new("taDeleteVendorAddress", "Delete vendor address", ActionType.Delete, "pm-vendor");

    /// <summary>
    /// Only Vendor ID and Address code name the target. The other six entries are the common
    /// requester and user-defined options, returned in a new list on each call.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
        new()
        {
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.Text, false),
            new FieldMetadata("I_vADRSCODE", "Address code", FieldType.Text, false),

            // Common Options
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
        };
}
