/*
 * Declares the create action for receipt lot lines on the pm-receivings-trx entity. The
 * EntityAction attribute registers it, and GetActionMetadata returns its name, label and Create
 * type. GetFields lists the inputs a caller may send, each keyed by the string passed first to
 * FieldMetadata.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders;

[EntityAction("taPopRcptLotInsert", "pm-receivings-trx")]
public class CreateReceivingsLotAction : GpBaseAction
{
  /// <summary>
  /// Builds a new ActionMetadata on every call. Its first and last strings repeat the attribute's
  /// two arguments, so renaming the action or entity means changing both places.
  /// </summary>
  public override async Task<ActionMetadata?> GetActionMetadata(MetadataRequest request) =>
    new ActionMetadata("taPopRcptLotInsert", "Create receivings lot", ActionType.Create, "pm-receivings-trx");

  /// <summary>
  /// Compared with the serial action, this list adds a quantity and expiration and manufacture
  /// dates. The entries after the blank line are the same requester and user-defined fields that
  /// all four receiving actions end with.
  /// </summary>
  public override async Task<List<FieldMetadata>?> GetFields(MetadataRequest request) =>
    new List<FieldMetadata>
    {
      new ("I_vPOPRCTNM", "Pop receipt number"),
      new ("I_vITEMNMBR", "Item number"),
      new ("I_vSERLTNUM", "Serial/lot number"),
      new ("I_vSERLTQTY", "Serial/lot qty", FieldType.Number),
      new ("I_vRCPTLNNM", "Receipt line number",  FieldType.ReferenceNumber),
      new ("I_vBIN", "Bin"),
      new ("I_vCREATEBIN", "Create bin on the fly", FieldType.Boolean),
      new ("I_vLOCNCODE", "Location code"),
      new ("I_vEXPNDATE", "Expiration date",  FieldType.Date),
      new ("I_vMFGDATE", "Manufacture date",  FieldType.Date),
      
      new ("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
      new ("I_vUSRDEFND1", "User-defined field 1"),
      new ("I_vUSRDEFND2", "User-defined field 2"),
      new ("I_vUSRDEFND3", "User-defined field 3"),
      new ("I_vUSRDEFND4", "User-defined field 4"),
      new ("I_vUSRDEFND5", "User-defined field 5")
    };
}
