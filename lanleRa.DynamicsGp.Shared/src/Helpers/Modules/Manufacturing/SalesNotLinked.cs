using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    /// <summary>
    /// Open sales lines (orders, invoices and back orders in SOP10200) that no manufacturing order
    /// is linked to in IS010001, read under the alias "salesNotLinked".
    /// </summary>
    public static class SalesNotLinked
    {
        /// <summary>
        /// No field numbers are held for unlinked sales lines, so every number returns null.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        public static List<TableMetadata> GetTables()
        {
            var retVal = new List<TableMetadata>();
            // The document types are the ones a sales line can be linked from: order, invoice and
            // back order.
            retVal.Add(new TableMetadata("select * from SOP10200 where SOPTYPE in (2, 3, 5) and not exists (select 1 from IS010001 where IS010001.SOPTYPE = SOP10200.SOPTYPE and IS010001.SOPNUMBE = SOP10200.SOPNUMBE and IS010001.LNITMSEQ = SOP10200.LNITMSEQ)", "salesNotLinked"));
            retVal.Add(new TableMetadata("SOP10100", "salesNotLinked", JoinMethod.Left, new string[] { "SOPTYPE", "SOPTYPE", "SOPNUMBE", "SOPNUMBE" }));
            return retVal;
        }

        public static FieldMetadataResponse GetFields()
        {
            var fields = new List<FieldMetadata>()
            {
                new FieldMetadata("salesNotLinked", "SOPTYPE", "Sales document type", FieldType.List, 1, true) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(2, "Order"), new FieldListItemMetadata(3, "Invoice"), new FieldListItemMetadata(5, "Back order") } },
                new FieldMetadata("salesNotLinked", "SOPNUMBE", "Sales document number", FieldType.Text, 2, true),
                new FieldMetadata("salesNotLinked", "LNITMSEQ", "Line sequence", FieldType.Number, 3, false) { SummaryMethod = SummaryMethod.None.ToString() },
                new FieldMetadata("SOP10100", "CUSTNMBR", "Customer number", FieldType.Text, true),
                new FieldMetadata("SOP10100", "DOCDATE", "Document date", FieldType.Date, true),
                new FieldMetadata("salesNotLinked", "ITEMNMBR", "Item number", FieldType.Text, true),
                new FieldMetadata("salesNotLinked", "ITEMDESC", "Item description", FieldType.Text, true),
                new FieldMetadata("salesNotLinked", "QUANTITY", "Quantity", FieldType.Decimal, true),
                new FieldMetadata("salesNotLinked", "UOFM", "U of M", FieldType.Text, true),
                new FieldMetadata("salesNotLinked", "LOCNCODE", "Site ID", FieldType.Text, true),
                new FieldMetadata("salesNotLinked", "ReqShipDate", "Requested ship date", FieldType.Date, true)
            };

            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }
    }
}
