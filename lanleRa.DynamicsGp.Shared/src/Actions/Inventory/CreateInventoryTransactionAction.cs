/*
 * Declares the write action "taIVTransactionHeaderInsert" for the "iv-inventory-transaction"
 * entity key, which the line, lot, multibin, serial and transfer actions in this namespace also
 * use. Its two metadata overrides return fixed objects built from literals, with 15 fields for the
 * transaction header, and neither reads its request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.Inventory
{
    /// <summary>
    /// The attribute strings match the arguments in GetActionMetadata, so routing and the reported
    /// metadata describe the same action only while both are edited together.
    /// </summary>
    [EntityAction("taIVTransactionHeaderInsert", "iv-inventory-transaction")]
    public class CreateInventoryTransactionAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taIVTransactionHeaderInsert", "Create inventory transaction", ActionType.Write, "iv-inventory-transaction");
        }
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Two fields are DateTime (I_vDOCDATE, I_vPOSTEDDT), two are Int (I_vIVDOCTYP,
            // I_vPOSTTOGL) and one is Bool. I_vIVDOCNBR and I_vIVDOCTYP also appear in the line,
            // lot, multibin and serial field lists.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.String),
                new FieldMetadata("I_vIVDOCNBR", "IV document number", FieldType.String),
                new FieldMetadata("I_vIVDOCTYP", "IV document type", FieldType.Int),
                new FieldMetadata("I_vDOCDATE", "Document date", FieldType.DateTime),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool),
                new FieldMetadata("I_vPOSTTOGL", "Post to GL", FieldType.Int),
                new FieldMetadata("I_vMDFUSRID", "Modified user ID", FieldType.String),
                new FieldMetadata("I_vPTDUSRID", "Posted user ID", FieldType.String),
                new FieldMetadata("I_vPOSTEDDT", "Posted date", FieldType.DateTime),
                new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
            };
        }
    }
}
