/*
 * Declares the create-shipping-method action for the Dynamics GP connector. The attribute
 * registers the action's key and entity, GetActionMetadata returns the same pair with a display
 * name and the Create type, and GetFields returns the input fields a client may send. Neither
 * method reads its request or keeps state, so they can be called in any order, and each call
 * builds new objects.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Company;

/// <summary>
/// The "-create" suffix separates this key from other actions on the same procedure; ActionMetadata
/// must repeat it.
/// </summary>
[EntityAction("taCreateShippingMethod-create", "cmp-shipping-method")]
public class CreateShippingMethodAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited, so the returned task is already complete; the request argument is
    /// ignored.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Only the display name "Create shipping method" can change freely; the key and entity
        // strings have to equal the attribute's values.
        return new ActionMetadata("taCreateShippingMethod-create", "Create shipping method", ActionType.Create, "cmp-shipping-method");
    }

    /// <summary>
    /// Shipping type and update-if-exists both use codes starting at "0"; every field is optional.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // List fields take the code string, not the label: for example, "1" for shipping type
        // means Delivery, and "2" for update-if-exists means create without updating.
        return new List<FieldMetadata>
        {
            new("I_vSHIPMTHD", "Shipping method", FieldType.String, false),
            new("I_vSHMTHDSC", "Shipping method description", FieldType.String, false),
            new("I_vPHONNAME", "Phone number", FieldType.String, false),
            new("I_vCONTACT", "Contact", FieldType.String, false),
            new("I_vCARRACCT", "Carrier account", FieldType.String, false),
            new("I_vCARRIER", "Carrier", FieldType.String, false),
            new("I_vSHIPTYPE", "Shipping type", FieldType.ListItem, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Pickup"),
                    new("1", "Delivery")
                }
            },
            new("I_vUpdateIfExists", "Update if exists", FieldType.ListItem, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Create only"),
                    new("1", "Update if exists"),
                    new("2", "Create, do not update"),
                }
            },
            new("I_vUSERID", "User ID", FieldType.String, false),
            new("I_vCREATDDT", "Created date", FieldType.Date, false),
            new("I_vMODIFDT", "Modified date", FieldType.Date, false),
            new("I_vNOTETEXT", "Notes for the dimension code", FieldType.String, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
        };
    }
}
