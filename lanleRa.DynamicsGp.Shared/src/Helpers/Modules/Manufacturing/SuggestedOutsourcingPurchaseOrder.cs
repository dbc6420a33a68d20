using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    /// <summary>
    /// Suggested outsourcing purchase orders from OSRC1100, beside the suggested (OSRC1200) and
    /// recorded (OSRC1300) outsourcing shipments.
    /// </summary>
    public static class SuggestedOutsourcingPurchaseOrder
    {
        /// <summary>
        /// No field numbers are held for suggested purchase orders, so every number returns null.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        public static List<TableMetadata> GetTables()
        {
            var retVal = new List<TableMetadata>();
            retVal.Add(new TableMetadata("OSRC1100"));
            // Left join on item number, so a suggestion with no matching item row still appears,
            // with a null item description.
            retVal.Add(new TableMetadata("IV00101", "OSRC1100", JoinMethod.Left, new string[] { "ITEMNMBR", "ITEMNMBR" }));
            return retVal;
        }

        public static FieldMetadataResponse GetFields()
        {
            var fields = new List<FieldMetadata>()
            {
                new FieldMetadata("OSRC1100", "MANUFACTUREORDER_I", "Manufacturing order", FieldType.Text, 1, true),
                new FieldMetadata("OSRC1100", "RTSEQNUM_I", "Routing sequence", FieldType.Text, true),
                new FieldMetadata("OSRC1100", "ITEMNMBR", "Item number", FieldType.Text, true),
                new FieldMetadata("IV00101", "ITEMDESC", "Item description", FieldType.Text, true),
                new FieldMetadata("OSRC1100", "VENDORID", "Vendor ID", FieldType.Text, true)
            };

            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }
    }
}
