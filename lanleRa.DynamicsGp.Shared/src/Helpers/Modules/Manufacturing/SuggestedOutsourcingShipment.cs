/*
 * Describes a suggested outsourcing shipment source for metadata-driven reporting: which tables to
 * join and which fields can be shown. GetTables makes OSRC1200 the base table with two chained
 * left joins. GetFields names columns only from those three tables, so both lists must change
 * together.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    public static class SuggestedOutsourcingShipment
    {
        /// <summary>
        /// Returns null for every field number, so this source supplies no name pair.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// Gets the table data
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // Each entry after the first names a table added earlier in the list, so OSRC1200
            // comes first and IV00101 comes before IV40201.
            var retVal = new List<TableMetadata>();
            retVal.Add(new TableMetadata("OSRC1200"));
            // Left join on ITEMNMBR keeps shipment rows that have no matching item, with their
            // item description left empty.
            retVal.Add(new TableMetadata("IV00101", "OSRC1200", JoinMethod.Left, new string[] { "ITEMNMBR", "ITEMNMBR" }));
            // Joins from IV00101, not OSRC1200, through the item's UOMSCHDL, so BASEUOFM is also
            // empty when the item is missing.
            retVal.Add(new TableMetadata("IV40201", "IV00101", JoinMethod.Left, new string[] { "UOMSCHDL", "UOMSCHDL" }));
            return retVal;
        }

        /// <summary>
        /// Gets the suggested outsourcing shipment field data from the available fields.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Every table named here is in GetTables. The tracking option list maps 1 to 4 onto
            // its labels, and SEQ_I is the one entry passed false and given no summary method.
            var fields = new List<FieldMetadata>()
            {
                new FieldMetadata("OSRC1200", "ITEMNMBR", "Item number", FieldType.Text, true),
                new FieldMetadata("IV00101", "ITEMDESC", "Item description", FieldType.Text, true),
                new FieldMetadata("OSRC1200", "Total_Suggested_QTY", "Total suggested quantity", FieldType.Decimal, true),
                new FieldMetadata("OSRC1200", "QTYSHPPD", "Quantity shipped", FieldType.Decimal, true),
                new FieldMetadata("IV40201", "BASEUOFM", "U of M", FieldType.Text, true),
                new FieldMetadata("OSRC1200", "Ship_By_Date", "Ship by date", FieldType.Date, true),
                new FieldMetadata("OSRC1200", "VENDORID", "Vendor ID", FieldType.Text, true),
                new FieldMetadata("OSRC1200", "MANUFACTUREORDER_I", "Manufacturing order", FieldType.Text, 1, true),
                new FieldMetadata("OSRC1200", "RTSEQNUM_I", "Routing sequence", FieldType.Text, true),
                new FieldMetadata("OSRC1200", "OSRC_Item_Type", "Item tracking option", FieldType.List, true) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "Lot tracked"), new FieldListItemMetadata(3, "Serial tracked"), new FieldListItemMetadata(4, "WIP material") } },
                new FieldMetadata("OSRC1200", "SEQ_I", "Picklist sequence", FieldType.Number, false) { SummaryMethod = SummaryMethod.None.ToString() }
            };

            // Only Fields is set on the returned response.
            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }
    }
}
