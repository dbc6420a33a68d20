/*
 * Declares the create action that spreads a receipt line across bins, on the same
 * pm-receivings-trx entity as the lot, serial and header actions. The attribute registers it,
 * GetActionMetadata names it, and GetFields lists its inputs.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

[EntityAction("taPopRcptMultiBin", "pm-receivings-trx")]
public class CreateReceivingsMultibinAction : GpBaseAction
{
  /// <summary>
  /// Returns a new instance per call. Its action name and entity key must stay identical to the
  /// attribute strings above.
  /// </summary>
  public override async Task<ActionMetadata?> GetActionMetadata(MetadataRequest request) =>
    new ActionMetadata("taPopRcptMultiBin", "Create receivings multibin", ActionType.Create, "pm-receivings-trx");

  /// <summary>
  /// Carries a quantity with a unit of measure but no serial/lot or location field. The create-bin
  /// key here is cased I_vCreateBin, while the lot and serial actions use I_vCREATEBIN, and each
  /// key string is exactly what the caller must send.
  /// </summary>
  public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request) =>
    new List<FieldMetadata>
    {
      new ("I_vPOPRCTNM", "Pop receipt number"),
      new ("I_vRCPTLNNM", "Receipt line number",  FieldType.ReferenceNumber),
      new ("I_vITEMNMBR", "Item number"),
      new ("I_vBIN", "Bin"),
      new ("I_vQUANTITY", "Qty",  FieldType.Number),
      new ("I_vUOFM", "Unit of measure"),
      new ("I_vCreateBin", "Create bin on the fly", FieldType.Boolean),
      
      new ("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
      new ("I_vUSRDEFND1", "User-defined field 1"),
      new ("I_vUSRDEFND2", "User-defined field 2"),
      new ("I_vUSRDEFND3", "User-defined field 3"),
      new ("I_vUSRDEFND4", "User-defined field 4"),
      new ("I_vUSRDEFND5", "User-defined field 5")
    };
}
