/*
 * Routes inventory entity keys such as "iv-item" to per-entity helper classes for field-name
 * lookup, table lists, split query restrictions, relationships, field metadata and forms. The
 * class keeps no state; each method is a switch that forwards to one helper. Not every entity is
 * handled by every method, and an unmatched key gives null from most methods. GetRelationships
 * instead returns an empty response and GetForms an empty list. GetFields is the only method that
 * obtains a database connection itself; GetSplitQueryRestrictions expects the caller to pass one.
 */
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory
{
    public static class Inventory
    {
        /// <summary>
        /// Resolves a field number within one entity to a (table, column) pair from that entity's
        /// helper. An unknown or null entity key returns null, and so does a number the helper does
        /// not map, so callers cannot tell the two cases apart.
        /// </summary>
        public static Tuple<string, string> GetFieldName(string entity, int fieldNumber)
        {
            switch(entity)
            {
                case "iv-item":
                    return Item.GetFieldName(fieldNumber);
                case "iv-item-quantity":
                    return ItemQuantity.GetFieldName(fieldNumber);
                case "iv-inventory-transaction":
                    return InventoryTransaction.GetFieldName(fieldNumber);
                case "iv-landed-cost":
                    return LandedCost.GetFieldName(fieldNumber);
                case "iv-landed-cost-group":
                    return LandedCostGroup.GetFieldName(fieldNumber);
                case "iv-purchase-receipt":
                    return PurchaseReceipt.GetFieldName(fieldNumber);
                case "iv-vendor-item":
                    return VendorItem.GetFieldName(fieldNumber);
                case "iv-customer-item":
                    return lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory.CustomerItem.GetFieldName(fieldNumber);
                default: return null;
            }
        }

        /// <summary>
        /// Covers ten keys, two more than GetFieldName: "iv-item-price" and "iv-site" list tables
        /// here but have no field-number lookup.
        /// </summary>
        public static List<TableMetadata> GetTables(string entity)
        {
            switch (entity)
            {
                case "iv-item":
                    return Item.GetTables();
                case "iv-item-quantity":
                    return ItemQuantity.GetTables();
                case "iv-inventory-transaction":
                    return InventoryTransaction.GetTables();
                case "iv-landed-cost":
                    return LandedCost.GetTables();
                case "iv-landed-cost-group":
                    return LandedCostGroup.GetTables();
                case "iv-purchase-receipt":
                    return PurchaseReceipt.GetTables();
                case "iv-vendor-item":
                    return VendorItem.GetTables();
                case "iv-customer-item":
                    return CustomerItem.GetTables();
                case "iv-item-price":
                    return ItemPrice.GetTables();
                case "iv-site":
                    return Site.GetTables();
                default: return null;
            }
        }

        /// <summary>
        /// Only the transaction and purchase-receipt entities are awaited against the given
        /// connection. Any other key returns null without using the connection, so callers must
        /// treat null as having no split restrictions.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db, string entity)
        {
            switch (entity)
            {
                case "iv-inventory-transaction":
                    return await InventoryTransaction.GetSplitQueryRestrictions(db);
                case "iv-purchase-receipt":
                    return await PurchaseReceipt.GetSplitQueryRestrictions(db);
                default: return null;
            }
        }

        /// <summary>
        /// Only "iv-item" has relationships. Every other key, unknown ones included, gets an empty
        /// response rather than null.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships(string entity)
        {
            switch (entity)
            {
                case "iv-item":
                    return Item.GetRelationships();
                default:
                    return new RelationshipMetadataResponse();
            }
        }

        public static FieldMetadataResponse GetFields(string entity, string version, Dictionary<string, string> service, Dictionary<string, string> credentials)
        {
            // The using declaration disposes the connection when the method returns, after the
            // chosen helper has finished. It is obtained for every key, unknown ones included,
            // even though only Item.GetFields receives it.
            using var db = DatabaseHelper.GetDbConnection(null, service, credentials);
            switch (entity)
            {
                case "iv-item":
                    return Item.GetFields(db, version);
                case "iv-item-quantity":
                    return ItemQuantity.GetFields();
                case "iv-inventory-transaction":
                    return InventoryTransaction.GetFields();
                case "iv-landed-cost":
                    return LandedCost.GetFields();
                case "iv-landed-cost-group":
                    return LandedCostGroup.GetFields();
                case "iv-purchase-receipt":
                    return PurchaseReceipt.GetFields();
                case "iv-vendor-item":
                    return VendorItem.GetFields();
                case "iv-customer-item":
                    return CustomerItem.GetFields();
                case "iv-item-price":
                    return ItemPrice.GetFields();
                case "iv-site":
                    // The version string reaches only the item and site helpers; the other
                    // entities ignore it.
                    return Site.GetFields(version);
                default: return null;
            }
        }

        public static List<FormMetadata> GetForms(string entity = null)
        {
            // With no entity, the method returns a new list filled with ItemPrice's forms, which
            // is the only source gathered here.
            if(entity == null)
            {
                var forms = new List<FormMetadata>();
                forms.AddRange(ItemPrice.GetForms());
                return forms;
            }

            switch (entity)
            {
                case "iv-item-price":
                    return ItemPrice.GetForms();
                case "iv-inventory-transaction":
                    return InventoryTransaction.GetForms();
                case "iv-vendor-item":
                    return VendorItem.GetForms();
                // Unmatched keys get an empty list, so callers can iterate without a null check.
                default: return new List<FormMetadata>();
            }
        }
    }
}
