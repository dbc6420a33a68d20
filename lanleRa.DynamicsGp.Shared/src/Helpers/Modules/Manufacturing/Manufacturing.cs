/*
 * Routes metadata requests for manufacturing entities to the helper class that describes each
 * entity, chosen by a string key such as "mfg-bom". GetFieldName, GetTables and GetFields repeat
 * the same nine keys, so a new entity has to be added to all three switches; a key present in one
 * switch but not another returns null from the switch that lacks it. Matching is exact and
 * case-sensitive, and an unknown or null key yields null rather than an exception.
 */
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using Tuple = System.Tuple<string, string>;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    public static class Manufacturing
    {
        /// <summary>
        /// Returns the (table, field) pair from the chosen entity's helper. A null result can mean
        /// either an unknown entity or an unknown field number for a known entity, and the two
        /// cases are not told apart.
        /// </summary>
        public static Tuple GetFieldName(string entity, int fieldNumber)
        {
            switch (entity)
            {
                case "mfg-so-mo-link":
                    return SoMoLink.GetFieldName(fieldNumber);
                case "mfg-work-in-process":
                    return WorkInProcess.GetFieldName(fieldNumber);
                case "mfg-sales-not-linked":
                    return SalesNotLinked.GetFieldName(fieldNumber);
                case "mfg-bom":
                    return BillOfMaterials.GetFieldName(fieldNumber);
                case "mfg-order":
                    return ManufacturingOrder.GetFieldName(fieldNumber);
                case "mfg-recorded-outsourcing-shipment":
                    return RecordedOutsourcingShipment.GetFieldName(fieldNumber);
                case "mfg-suggested-outsourcing-shipment":
                    return SuggestedOutsourcingShipment.GetFieldName(fieldNumber);
                case "mfg-suggested-outsourcing-purchase-order":
                    return SuggestedOutsourcingPurchaseOrder.GetFieldName(fieldNumber);
                case "mfg-picklist":
                    return Picklist.GetFieldName(fieldNumber);
            }

            return null;
        }

        /// <summary>
        /// Uses the same key routing as GetFieldName; for "mfg-bom" the result is the single-table
        /// list from BillOfMaterials.GetTables.
        /// </summary>
        public static List<TableMetadata> GetTables(string entity)
        {
            switch (entity)
            {
                case "mfg-so-mo-link":
                    return SoMoLink.GetTables();
                case "mfg-work-in-process":
                    return WorkInProcess.GetTables();
                case "mfg-sales-not-linked":
                    return SalesNotLinked.GetTables();
                case "mfg-bom":
                    return BillOfMaterials.GetTables();
                case "mfg-order":
                    return ManufacturingOrder.GetTables();
                case "mfg-recorded-outsourcing-shipment":
                    return RecordedOutsourcingShipment.GetTables();
                case "mfg-suggested-outsourcing-shipment":
                    return SuggestedOutsourcingShipment.GetTables();
                case "mfg-suggested-outsourcing-purchase-order":
                    return SuggestedOutsourcingPurchaseOrder.GetTables();
                case "mfg-picklist":
                    return Picklist.GetTables();
            }

            return null;
        }

        /// <summary>
        /// Uses the same routing again; an unknown entity gives null, not an empty
        /// FieldMetadataResponse, so callers must check before reading Fields.
        /// </summary>
        public static FieldMetadataResponse GetFields(string entity)
        {
            switch (entity)
            {
                case "mfg-so-mo-link":
                    return SoMoLink.GetFields();
                case "mfg-work-in-process":
                    return WorkInProcess.GetFields();
                case "mfg-sales-not-linked":
                    return SalesNotLinked.GetFields();
                case "mfg-bom":
                    return BillOfMaterials.GetFields();
                case "mfg-order":
                    return ManufacturingOrder.GetFields();
                case "mfg-recorded-outsourcing-shipment":
                    return RecordedOutsourcingShipment.GetFields();
                case "mfg-suggested-outsourcing-shipment":
                    return SuggestedOutsourcingShipment.GetFields();
                case "mfg-suggested-outsourcing-purchase-order":
                    return SuggestedOutsourcingPurchaseOrder.GetFields();
                case "mfg-picklist":
                    return Picklist.GetFields();
            }

            return null;
        }

        /// <summary>
        /// Ignores entity, including null, and returns a new empty list on every call, so no
        /// manufacturing entity exposes any forms.
        /// </summary>
        public static List<FormMetadata> GetForms(string entity = null)
        {
            return new List<FormMetadata>();
        }
    }
}
