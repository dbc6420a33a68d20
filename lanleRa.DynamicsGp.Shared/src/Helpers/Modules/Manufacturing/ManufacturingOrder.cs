/*
 * Describes manufacturing orders as a reportable entity. The tables are the order master WO010032
 * with the item master joined by item number, and the fields come from those two tables; the item
 * description is the only IV00101 column. Nothing is read from a database, and each call builds
 * fresh lists.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    /// <summary>
    /// Manufacturing orders from the MO master WO010032, with the item master joined on.
    /// </summary>
    public static class ManufacturingOrder
    {
        /// <summary>
        /// No field numbers are held for manufacturing orders, so every number returns null.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        public static List<TableMetadata> GetTables()
        {
            var retVal = new List<TableMetadata>();
            // WO010032 is the base table with no join; the IV00101 entry names it as the table it
            // joins to.
            retVal.Add(new TableMetadata("WO010032"));
            // Left join on item number, so an order whose item has no IV00101 row still appears.
            retVal.Add(new TableMetadata("IV00101", "WO010032", JoinMethod.Left, new string[] { "ITEMNMBR", "ITEMNMBR" }));
            return retVal;
        }

        public static FieldMetadataResponse GetFields()
        {
            // Only the manufacturing order number carries the extra number 1. The status list maps
            // MANUFACTUREORDERST_I codes 1 to 8 to their labels. SoMoLink repeats the same eight
            // labels for the same column, so a label changed here needs the same change there.
            var fields = new List<FieldMetadata>()
            {
                new FieldMetadata("WO010032", "MANUFACTUREORDER_I", "Manufacturing order", FieldType.Text, 1, true),
                new FieldMetadata("WO010032", "DSCRIPTN", "Description", FieldType.Text, true),
                new FieldMetadata("WO010032", "ITEMNMBR", "Item number", FieldType.Text, true),
                new FieldMetadata("IV00101", "ITEMDESC", "Item description", FieldType.Text, true),
                new FieldMetadata("WO010032", "MANUFACTUREORDERST_I", "Status", FieldType.List, true) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Open"), new FieldListItemMetadata(3, "Released"), new FieldListItemMetadata(4, "On hold"), new FieldListItemMetadata(5, "Canceled"), new FieldListItemMetadata(6, "Complete"), new FieldListItemMetadata(7, "Partially received"), new FieldListItemMetadata(8, "Closed") } },
                new FieldMetadata("WO010032", "STRTDATE", "Start date", FieldType.Date, true),
                new FieldMetadata("WO010032", "ENDDATE", "End date", FieldType.Date, true),
                new FieldMetadata("WO010032", "STARTQTY_I", "Starting quantity", FieldType.Decimal, true),
                new FieldMetadata("WO010032", "ENDQTY_I", "Ending quantity", FieldType.Decimal, true),
                new FieldMetadata("WO010032", "DRAWFROMSITE_I", "Draw from site", FieldType.Text, false),
                new FieldMetadata("WO010032", "BOMNAME_I", "BOM name", FieldType.Text, false),
                new FieldMetadata("WO010032", "ROUTINGNAME_I", "Routing name", FieldType.Text, false),
                new FieldMetadata("WO010032", "PSTGDATE", "Posting date", FieldType.Date, false)
            };

            // The list goes back as declared, with no check against the database.
            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }
    }
}
