/*
 * Describes the shipping method update action for the connector's routing layer. The EntityAction
 * attribute ties the action key and entity key to this GpBaseAction subclass, and its two
 * overrides supply the action's descriptive metadata and its field list. Neither method reads its
 * request or keeps state, so they can be called in any order and each call builds fresh objects.
 * Field names keep the I_v prefix exactly as written.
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
/// Action and entity keys are duplicated in GetActionMetadata below and have to change together.
/// </summary>
[EntityAction("taCreateShippingMethod-update", "cmp-shipping-method")]
public class UpdateShippingMethodAction : GpBaseAction
{
  /// <summary>
  /// Always describes an Update action, whatever the request contains.
  /// </summary>
  public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
  {
    // The first and last arguments repeat the attribute's action and entity keys character for
    // character. ActionType.Update is the only value here that marks this as an update rather than
    // a create.
    return new ActionMetadata("taCreateShippingMethod-update", "Update shipping method", ActionType.Update, "cmp-shipping-method");
  }

  /// <summary>
  /// Shipping type allows only "0" for pickup and "1" for delivery; Update if exists keeps the same
  /// three keys as the country code action.
  /// </summary>
  public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
  {
    // Builds a new list of 17 fields on every call, so a caller that changes the returned list or
    // its ListItems does not affect later calls. Only the two List fields carry fixed choices; the
    // string, Date and other fields are not constrained here.
    return new List<FieldMetadata>
        {
            new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String),
            new FieldMetadata("I_vSHMTHDSC", "Shipping method description", FieldType.String),
            new FieldMetadata("I_vPHONNAME", "Phone number", FieldType.String),
            new FieldMetadata("I_vCONTACT", "Contact", FieldType.String),
            new FieldMetadata("I_vCARRACCT", "Carrier account", FieldType.String),
            new FieldMetadata("I_vCARRIER", "Carrier", FieldType.String),
            new FieldMetadata("I_vSHIPTYPE", "Shipping type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Pickup"),
                    new FieldListItemMetadata("1", "Delivery")
                }
            },
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            },
            new FieldMetadata("I_vUSERID", "User ID", FieldType.String),
            new FieldMetadata("I_vCREATDDT", "Created date", FieldType.Date),
            new FieldMetadata("I_vMODIFDT", "Modified date", FieldType.Date),
            new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
  }
}
