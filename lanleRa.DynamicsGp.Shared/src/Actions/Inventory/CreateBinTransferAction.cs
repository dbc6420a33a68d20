/*
 * Describes one inventory operation, a bin-to-bin transfer on the iv-site entity, to the
 * connector. The routing attribute names the action key and entity. GetActionMetadata reports that
 * same pair together with a label and the Create type. GetFields lists the values a caller may
 * supply. Neither method reads its request or keeps state, so the two can be called in any order
 * and always give the same answer.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// Unlike the payroll actions, this one is a Create and is filed under the iv-site entity; the key
/// is repeated in GetActionMetadata and both must match.
/// </summary>
[EntityAction("taIVMultibinBinToBinTransfer", "iv-site")]
public class CreateBinTransferAction : GpBaseAction
{
    /// <summary>
    /// Always returns the same metadata; nothing is awaited and the request is unused.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The first and last strings repeat the attribute's key and entity word for word. The
        // middle string, "Create bin transfer", is only the label, so it can change without
        // breaking that match.
        return new ActionMetadata("taIVMultibinBinToBinTransfer", "Create bin transfer", Microservice.Shared.Enums.ActionType.Create, "iv-site");
    }

    /// <summary>
    /// One call describes a single line: one item, one location, a from bin and a to bin, with one
    /// quantity.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A collection expression builds a fresh list of 22 fields on each call, so a caller that
        // edits the returned list does not change later results. Three fields are Select with
        // fixed codes: qty type uses 1 to 5, while the reset and add-more flags use 0 and 1. The
        // other two yes/no choices, create bin and requester transaction, are Switch fields, so
        // they are typed differently from the two 0/1 selects. The from side is the field labelled
        // just Bin, paired with To bin, and Qty is the only Decimal.
        return [
            new FieldMetadata("I_vBin_XFer_Doc_Number", "Document number", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vBin_XFer_Date", "Document date", Microservice.Shared.Enums.FieldType.Date, false),
            new FieldMetadata("I_vReason_Code", "Reason code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vITEMNMBR", "Item number", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vLOCNCODE", "Location code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vQTYTYPE", "Qty type", Microservice.Shared.Enums.FieldType.Select, false)
            {ListItems=[
                new FieldListItemMetadata("1", "On Hand"),
                new FieldListItemMetadata("2", "Returned"),
                new FieldListItemMetadata("3", "In Use"),
                new FieldListItemMetadata("4", "In Service"),
                new FieldListItemMetadata("5", "Damaged"),
            ]},
            new FieldMetadata("I_vUOFM", "Unit of measure", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vBIN", "Bin", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vQUANTITY", "Qty", Microservice.Shared.Enums.FieldType.Decimal, false),
            new FieldMetadata("I_vTOBIN", "To bin", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vCreateBin", "Create bin on the fly", Microservice.Shared.Enums.FieldType.Switch, false),
            new FieldMetadata("I_vResetQty", "Reset quantity flag", Microservice.Shared.Enums.FieldType.Select, false)
            {ListItems =[
                new FieldListItemMetadata("0", "Do not reset QUANTITY to the quantity available"),
                new FieldListItemMetadata("1", "Reset QUANTITY to the quantity available in the bin"),
            ]},
            new FieldMetadata("I_vAddMoreSerLots", "Add more serial/lot numbers", Microservice.Shared.Enums.FieldType.Select, false)
            {ListItems = [
                new FieldListItemMetadata("0", "Do not allow"),
                new FieldListItemMetadata("1", "Allow"),
            ]},
            new FieldMetadata("I_vSerLotNmbr", "Serial or lot number", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vEXPNDATE", "Expiration date", Microservice.Shared.Enums.FieldType.Date, false),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", Microservice.Shared.Enums.FieldType.Switch, false),
            new FieldMetadata("I_vUSERID", "User ID", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", Microservice.Shared.Enums.FieldType.Text, false),
        ];
    }
}
