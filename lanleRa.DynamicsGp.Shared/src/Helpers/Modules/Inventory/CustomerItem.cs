/*
 * Supplies the customer-item entity's metadata to the Inventory dispatcher: a field-number lookup,
 * a single table entry, and a field response. Each call builds new objects and keeps no state.
 */
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory
{
    public static class CustomerItem
    {
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            switch (fieldNumber)
            {
                // Every field number lands here, so a customer-item field lookup always yields
                // null.
                default: return null;
            }
        }

        public static List<TableMetadata> GetTables()
        {
            return new List<TableMetadata>
            {
                new TableMetadata("")
            };
        }

        public static FieldMetadataResponse GetFields()
        {
            var fields = new List<FieldMetadata>
            {
            };

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
