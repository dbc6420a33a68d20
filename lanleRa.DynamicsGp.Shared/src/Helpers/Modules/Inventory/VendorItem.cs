/*
 * Describes the vendor-item table IV00103 through lookups that share no state. GetFieldName turns
 * a field number into a table and column pair, and GetTables names the table. GetFields lists
 * columns with labels, types and summary settings. GetForms supplies a note-editing form through
 * ModuleHelper. Each call builds fresh objects, so the order of calls does not matter.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory
{
    public static class VendorItem
    {
        /// <summary>
        /// Each number from 24650 through 24673 maps to an IV00103 column. For example, 24650 gives
        /// (IV00103, VENDORID), while any other number, such as 24674, returns null. ORDERMULTIPLE
        /// is described in GetFields but has no number here, so this lookup never produces it.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber)
        {
            // The arms are unordered because constants match exactly. Adding a number that already
            // has an arm is rejected as an already handled pattern.
            return fieldNumber switch
            {
                24668 => new Tuple<string, string>("IV00103", "AVRGLDTM"),
                24670 => new Tuple<string, string>("IV00103", "CURRNIDX"),
                24671 => new Tuple<string, string>("IV00103", "ECORDQTY"),
                24672 => new Tuple<string, string>("IV00103", "FREEONBOARD"),
                24653 => new Tuple<string, string>("IV00103", "ITEMNMBR"),
                24673 => new Tuple<string, string>("IV00103", "ITMVNDTY"),
                24654 => new Tuple<string, string>("IV00103", "Last_Currency_ID"),
                24655 => new Tuple<string, string>("IV00103", "LSTORDDT"),
                24656 => new Tuple<string, string>("IV00103", "LSORDQTY"),
                24657 => new Tuple<string, string>("IV00103", "Last_Originating_Cost"),
                24658 => new Tuple<string, string>("IV00103", "LRCPTCST"),
                24667 => new Tuple<string, string>("IV00103", "LSRCPTDT"),
                24659 => new Tuple<string, string>("IV00103", "LRCPTQTY"),
                24660 => new Tuple<string, string>("IV00103", "MAXORDQTY"),
                24661 => new Tuple<string, string>("IV00103", "MINORQTY"),
                24662 => new Tuple<string, string>("IV00103", "NORCTITM"),
                24663 => new Tuple<string, string>("IV00103", "PLANNINGLEADTIME"),
                24669 => new Tuple<string, string>("IV00103", "PRCHSUOM"),
                24664 => new Tuple<string, string>("IV00103", "QTY_Drop_Shipped"),
                24665 => new Tuple<string, string>("IV00103", "QTYONORD"),
                24666 => new Tuple<string, string>("IV00103", "QTYRQSTN"),
                24650 => new Tuple<string, string>("IV00103", "VENDORID"),
                24651 => new Tuple<string, string>("IV00103", "VNDITDSC"),
                24652 => new Tuple<string, string>("IV00103", "VNDITNUM"),
                _ => null
            };
        }

        /// <summary>
        /// Unlike Applicant.GetTables, this takes no database name and sets no DatabaseName, so the
        /// table metadata carries only its name.
        /// </summary>
        public static List<Microservice.Shared.Response.TableMetadata> GetTables()
        {
            return
            [
                new Microservice.Shared.Response.TableMetadata("IV00103")
            ];
        }
        
        public static Microservice.Shared.Response.FieldMetadataResponse GetFields()
        {
            // ITEMNMBR and VENDORID are the only entries that pass a number (1 and 2) as well as
            // the trailing true, and two more text columns pass true alone. SummaryMethod stores
            // the enum member's name through nameof. The lead-time columns PLANNINGLEADTIME and
            // AVRGLDTM summarise as "Average", CURRNIDX and ITMVNDTY use "Sum", and NORCTITM, also
            // Int, sets none. FREEONBOARD keeps codes 1 to 3, so a stored 2 reads as Origin.
            var fields = new List<Microservice.Shared.Response.FieldMetadata>
            {
                new("IV00103", "ITEMNMBR", "Item number", Microservice.Shared.Enums.FieldType.String, 1, true),
                new("IV00103", "VENDORID", "Vendor ID", Microservice.Shared.Enums.FieldType.String, 2, true),
                new("IV00103", "VNDITDSC", "Vendor item description", Microservice.Shared.Enums.FieldType.String, true),
                new("IV00103", "VNDITNUM", "Vendor item number", Microservice.Shared.Enums.FieldType.String, true),
                new("IV00103", "Last_Currency_ID", "Last currency ID", Microservice.Shared.Enums.FieldType.String),
                new("IV00103", "LSTORDDT", "Last order date", Microservice.Shared.Enums.FieldType.Date),
                new("IV00103", "LSORDQTY", "Last order quantity", Microservice.Shared.Enums.FieldType.Integer),
                new("IV00103", "Last_Originating_Cost", "Last originating cost", Microservice.Shared.Enums.FieldType.Decimal),
                new("IV00103", "LRCPTQTY", "Last receipt quantity", Microservice.Shared.Enums.FieldType.Integer),
                new("IV00103", "LRCPTCST", "Last receipt cost", Microservice.Shared.Enums.FieldType.Decimal),
                new("IV00103", "MAXORDQTY", "Maximum order quantity", Microservice.Shared.Enums.FieldType.Integer),
                new("IV00103", "MINORQTY", "Minimum order quantity", Microservice.Shared.Enums.FieldType.Integer),
                new("IV00103", "NORCTITM", "Number of receipts for item", Microservice.Shared.Enums.FieldType.Int),
                new("IV00103", "ORDERMULTIPLE", "Order multiple", Microservice.Shared.Enums.FieldType.Integer),
                new("IV00103", "PLANNINGLEADTIME", "Planning lead time", Microservice.Shared.Enums.FieldType.Int)
                {
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.Average)
                },
                new("IV00103", "QTY_Drop_Shipped", "Quantity drop shipped", Microservice.Shared.Enums.FieldType.Integer),
                new("IV00103", "QTYONORD", "Quantity on order", Microservice.Shared.Enums.FieldType.Integer),
                new("IV00103", "QTYRQSTN", "Quantity requisitioned", Microservice.Shared.Enums.FieldType.Integer),
                new("IV00103", "LSRCPTDT", "Last receipt date", Microservice.Shared.Enums.FieldType.Date),
                new("IV00103", "AVRGLDTM", "Average lead time", Microservice.Shared.Enums.FieldType.Int)
                {
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.Average)
                },
                new("IV00103", "PRCHSUOM", "Purchasing U of M", Microservice.Shared.Enums.FieldType.String),
                new("IV00103", "CURRNIDX", "Currency index", Microservice.Shared.Enums.FieldType.Int)
                {
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.Sum)
                },
                new("IV00103", "ECORDQTY", "Economic order quantity", Microservice.Shared.Enums.FieldType.Integer),
                new("IV00103", "ITMVNDTY", "Item vendor type", Microservice.Shared.Enums.FieldType.Int)
                {
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.Sum)
                },
                new("IV00103", "FREEONBOARD", "Free on board", Microservice.Shared.Enums.FieldType.List)
                {
                    ListItems =
                    [
                        new Microservice.Shared.Response.FieldListItemMetadata(1, "None"),
                        new Microservice.Shared.Response.FieldListItemMetadata(2, "Origin"),
                        new Microservice.Shared.Response.FieldListItemMetadata(3, "Destination")
                    ]
                }
            };

            // Wraps the list in the same FieldMetadataResponse shape that Applicant.GetFields
            // returns. A new list is built per call, so editing it does not affect later calls.
            var response = new Microservice.Shared.Response.FieldMetadataResponse
            {
                Fields = fields
            };
            
            return response;
        }
        
        /// <summary>
        /// Returns one form built by ModuleHelper.GetEditNoteForm from a title and two identifier
        /// strings. This method passes those strings through without changing them, so their
        /// meaning belongs to that helper.
        /// </summary>
        public static List<Microservice.Shared.Response.FormMetadata> GetForms()
        {
            List<Microservice.Shared.Response.FormMetadata> forms =
            [
                Helpers.ModuleHelper.GetEditNoteForm("Update vendor item note", "iv-vendor-item", "iv-vendor-item-note")
            ];

            return forms;
        }
    }
}
