/*
 * Describes the link between sales lines and manufacturing orders as a reportable entity. IS010001
 * is the base table; each link row is joined to its sales line in SOP10200 and to its order in
 * WO010032. The fields mix the link's own due and promise dates with the line's item, quantity and
 * ship date and with the order's status, end date and quantity. The methods build new lists on
 * each call and read no database.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    /// <summary>
    /// Links between sales order lines and manufacturing orders, from the MOP/SOP link table
    /// IS010001, with the sales line and the manufacturing order joined on.
    /// </summary>
    public static class SoMoLink
    {
        /// <summary>
        /// No field numbers are held for sales order links, so every number returns null.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        public static List<TableMetadata> GetTables()
        {
            var retVal = new List<TableMetadata>();
            // IS010001 goes first with no join; both later entries name it as the table they join
            // to.
            retVal.Add(new TableMetadata("IS010001"));
            // Left joins, so a link whose sales line or order is gone still appears with those
            // columns null.
            retVal.Add(new TableMetadata("SOP10200", "IS010001", JoinMethod.Left, new string[] { "SOPTYPE", "SOPTYPE", "SOPNUMBE", "SOPNUMBE", "LNITMSEQ", "LNITMSEQ" }));
            // The order joins on MANUFACTUREORDER_I alone, while the sales line above needs all
            // three of SOPTYPE, SOPNUMBE and LNITMSEQ. Matching on document type and number only
            // would pair one link with every line of that sales document.
            retVal.Add(new TableMetadata("WO010032", "IS010001", JoinMethod.Left, new string[] { "MANUFACTUREORDER_I", "MANUFACTUREORDER_I" }));
            return retVal;
        }

        public static FieldMetadataResponse GetFields()
        {
            // The link's own key columns carry the numbers 1 to 4: order, sales type, sales number
            // and line sequence. Line sequence is a Number with SummaryMethod None. The sales type
            // list (2 Order, 3 Invoice, 5 Back order) matches the one in SalesNotLinked, and the
            // status list matches the one in ManufacturingOrder, so a change to either list
            // belongs in both places.
            var fields = new List<FieldMetadata>()
            {
                new FieldMetadata("IS010001", "MANUFACTUREORDER_I", "Manufacturing order", FieldType.Text, 1, true),
                new FieldMetadata("IS010001", "SOPTYPE", "Sales document type", FieldType.List, 2, true) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(2, "Order"), new FieldListItemMetadata(3, "Invoice"), new FieldListItemMetadata(5, "Back order") } },
                new FieldMetadata("IS010001", "SOPNUMBE", "Sales document number", FieldType.Text, 3, true),
                new FieldMetadata("IS010001", "LNITMSEQ", "Sales line sequence", FieldType.Number, 4, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("SOP10200", "ITEMNMBR", "Item number", FieldType.Text, true),
                new FieldMetadata("SOP10200", "QUANTITY", "Sales quantity", FieldType.Decimal, true),
                new FieldMetadata("SOP10200", "ReqShipDate", "Requested ship date", FieldType.Date, true),
                new FieldMetadata("IS010001", "SOITEMDUEDATE_I", "In-house due date", FieldType.Date, true),
                new FieldMetadata("IS010001", "SOITEMPROMISEDATE_I", "Promise date", FieldType.Date, true),
                new FieldMetadata("WO010032", "MANUFACTUREORDERST_I", "Manufacturing order status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Open"), new FieldListItemMetadata(3, "Released"), new FieldListItemMetadata(4, "On hold"), new FieldListItemMetadata(5, "Canceled"), new FieldListItemMetadata(6, "Complete"), new FieldListItemMetadata(7, "Partially received"), new FieldListItemMetadata(8, "Closed") } },
                new FieldMetadata("WO010032", "ENDDATE", "Manufacturing order end date", FieldType.Date, false),
                new FieldMetadata("WO010032", "ENDQTY_I", "Manufacturing order quantity", FieldType.Decimal, false)
            };

            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }
    }
}
