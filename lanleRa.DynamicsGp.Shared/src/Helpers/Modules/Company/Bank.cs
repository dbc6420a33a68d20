/*
 * Reports no tables and no fields for the Company bank module, so both methods return empty lists.
 */
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Company
{
    public static class Bank
    {
        public static List<TableMetadata> GetTables()
        {
            return new List<TableMetadata>
            {
            };
        }

        public static FieldMetadataResponse GetFields()
        {
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
            };

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
