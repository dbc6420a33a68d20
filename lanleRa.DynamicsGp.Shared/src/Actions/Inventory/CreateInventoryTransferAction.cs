/*
 * Declares the action "taIVTransferHeaderInsert" under the "iv-inventory-transaction" entity key
 * and reports 10 header fields. These are batch, document number, document date, a post-to-GL Int,
 * the requester flag and five user-defined strings. Unlike the other inventory actions here, its
 * metadata uses ActionType.Create rather than ActionType.Write.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.Inventory
{
    [EntityAction("taIVTransferHeaderInsert", "iv-inventory-transaction")]
    public class CreateInventoryTransferAction : GpBaseAction
    {
        /// <inheritdoc/>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The name and entity key repeat the attribute on the class, so both need the same
            // edit if either changes.
            return new ActionMetadata("taIVTransferHeaderInsert", "Create inventory transfer", ActionType.Create, "iv-inventory-transaction");
        }
        /// <inheritdoc/>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Compared with the transaction header list, this one has no document type, user ID,
            // posted date or note field.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.String),
                new FieldMetadata("I_vIVDOCNBR", "IV document number", FieldType.String),
                new FieldMetadata("I_vDOCDATE", "Document date", FieldType.DateTime),
                new FieldMetadata("I_vPOSTTOGL", "Post to GL", FieldType.Int),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
            };
        }
    }
}
