/*
 * Declares the create action for receipt serial numbers on the pm-receivings-trx entity. The
 * attribute registers it, GetActionMetadata gives its identity and Create type, and GetFields
 * returns the inputs a caller may send.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

[EntityAction("taPopRcptSerialInsert", "pm-receivings-trx")]
public class CreateReceivingsSerialAction : GpBaseAction
{
  /// <summary>
  /// Built anew per call. The name and entity strings duplicate the attribute's arguments and must
  /// be kept equal to them.
  /// </summary>
  public override async Task<ActionMetadata?> GetActionMetadata(MetadataRequest request) =>
    new ActionMetadata("taPopRcptSerialInsert", "Create receivings serial", ActionType.Create, "pm-receivings-trx");

  /// <summary>
  /// Has the same keys as the lot action minus the serial/lot quantity and the expiration and
  /// manufacture dates. That leaves one serial number per entry, identified by receipt number,
  /// receipt line and item.
  /// </summary>
  public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request) =>
    new List<FieldMetadata>
    {
      new ("I_vPOPRCTNM", "Pop receipt number"),
      new ("I_vITEMNMBR", "Item number"),
      new ("I_vSERLTNUM", "Serial/lot number"),
      new ("I_vRCPTLNNM", "Receipt line number",  FieldType.ReferenceNumber),
      new ("I_vBIN", "Bin"),
      new ("I_vCREATEBIN", "Create bin on the fly", FieldType.Boolean),
      new ("I_vLOCNCODE", "Location code"),
      
      new ("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
      new ("I_vUSRDEFND1", "User-defined field 1"),
      new ("I_vUSRDEFND2", "User-defined field 2"),
      new ("I_vUSRDEFND3", "User-defined field 3"),
      new ("I_vUSRDEFND4", "User-defined field 4"),
      new ("I_vUSRDEFND5", "User-defined field 5")
    };
}
