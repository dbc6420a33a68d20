/*
 * Describes a manufacturing data set held in the single table MOP1000 as metadata. It provides a
 * lookup from numeric field identifiers to table and column names, the list of tables, and display
 * metadata for each column. The methods share no state, and each call builds new objects, so they
 * can be called in any order. Every column that GetFieldName can return is also declared in
 * GetFields. This keeps every numbered field reference resolvable to a described column. GetFields
 * lists columns in field-number order except ITMTRKOP, which comes last.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    public static class WorkInProcess
    {
        /// <summary>
        /// Maps field numbers 32600 through 32628 to a tuple whose Item1 is the table and Item2 the
        /// column. Any other number, including zero or a negative, returns null, so callers must
        /// check before reading the tuple.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            switch (fieldNumber)
            {
                case 32600: return new Tuple<string, string>("MOP1000", "MANUFACTUREORDER_I");
                case 32601: return new Tuple<string, string>("MOP1000", "ITEMNMBR");
                case 32602: return new Tuple<string, string>("MOP1000", "TO_SITE_I");
                case 32603: return new Tuple<string, string>("MOP1000", "DATERECD");
                case 32604: return new Tuple<string, string>("MOP1000", "QTYRECVD");
                case 32605: return new Tuple<string, string>("MOP1000", "QTYSOLD");
                // The unit-cost column ITEM_COSTS_ARRAY_I_10 takes 32606, ahead of its siblings,
                // while ITEM_COSTS_ARRAY_I_1 to _9 take 32620 to 32628. For example, 32606 gives
                // (MOP1000, ITEM_COSTS_ARRAY_I_10) and 32622 gives (MOP1000,
                // ITEM_COSTS_ARRAY_I_3).
                case 32606: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_10");
                case 32607: return new Tuple<string, string>("MOP1000", "WIPSEQNMBR");
                case 32608: return new Tuple<string, string>("MOP1000", "PICKLISTSEQ");
                case 32609: return new Tuple<string, string>("MOP1000", "PICKNUMBER");
                case 32610: return new Tuple<string, string>("MOP1000", "PICKDOCLINENUM");
                case 32611: return new Tuple<string, string>("MOP1000", "WIPQTYSOLD");
                case 32612: return new Tuple<string, string>("MOP1000", "IVDOCNBR");
                case 32613: return new Tuple<string, string>("MOP1000", "RCTSEQNM");
                case 32614: return new Tuple<string, string>("MOP1000", "ITMTRKOP");
                case 32615: return new Tuple<string, string>("MOP1000", "RTSEQNUM_I");
                case 32616: return new Tuple<string, string>("MOP1000", "FROM_SITE_I");
                case 32617: return new Tuple<string, string>("MOP1000", "DTRCVDINVNTRY");
                case 32618: return new Tuple<string, string>("MOP1000", "BACKFLUSHITEM_I");
                case 32619: return new Tuple<string, string>("MOP1000", "NUMBERSCRAPPED_I");
                case 32620: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_1");
                case 32621: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_2");
                case 32622: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_3");
                case 32623: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_4");
                case 32624: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_5");
                case 32625: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_6");
                case 32626: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_7");
                case 32627: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_8");
                case 32628: return new Tuple<string, string>("MOP1000", "ITEM_COSTS_ARRAY_I_9");
                // Numbers below 32600 or above 32628 end here.
                default: return null;
            }
        }

        /// <summary>
        /// MOP1000 is the one table that every field and every GetFieldName tuple refers to.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            return new List<TableMetadata>
            {
                new TableMetadata("MOP1000")
            };
        }

        /// <summary>
        /// Builds the column list for this data set, with table, column, display label, field type
        /// and a trailing flag for each entry. The flag is true for the first seven columns and
        /// false for the rest. The first three entries pass an extra integer, 1, 2 and 3, which
        /// selects a different constructor overload from the others.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // PICKLISTSEQ, PICKDOCLINENUM and RCTSEQNM set SummaryMethod to the enum member's name
            // string, which Enum.GetName yields as "Count", rather than to the enum value itself.
            // ITMTRKOP is the only list-typed column. Its list items pair a stored value with a
            // label, so a stored 2 displays as "Serial numbers" and 3 as "Lot numbers".
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("MOP1000", "MANUFACTUREORDER_I", "Manufacturing order number", FieldType.Text, 1, true),
                new FieldMetadata("MOP1000", "ITEMNMBR", "Item number", FieldType.Text, 2, true),
                new FieldMetadata("MOP1000", "TO_SITE_I", "Issue to site ID", FieldType.Text, 3, true),
                new FieldMetadata("MOP1000", "DATERECD", "WIP in date", FieldType.Date, true),
                new FieldMetadata("MOP1000", "QTYRECVD", "WIP quantity in", FieldType.Decimal, true),
                new FieldMetadata("MOP1000", "QTYSOLD", "WIP quantity out", FieldType.Decimal, true),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_10", "Unit cost", FieldType.Currency, true),
                new FieldMetadata("MOP1000", "WIPSEQNMBR", "WIP sequence number", FieldType.Currency, false),
                new FieldMetadata("MOP1000", "PICKLISTSEQ", "Picklist sequence number", FieldType.WholeNumber, false)
                {
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata("MOP1000", "PICKNUMBER", "Picking document number", FieldType.Text, false),
                new FieldMetadata("MOP1000", "PICKDOCLINENUM", "Picking document line number", FieldType.WholeNumber, false)
                {
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata("MOP1000", "WIPQTYSOLD", "All WIP used", FieldType.Boolean, false),
                new FieldMetadata("MOP1000", "IVDOCNBR", "IV document number", FieldType.Text, false),
                new FieldMetadata("MOP1000", "RCTSEQNM", "Receipt sequence number", FieldType.WholeNumber, false)
                {
                    SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Count)
                },
                new FieldMetadata("MOP1000", "RTSEQNUM_I", "Routing sequence number", FieldType.Text, false),
                new FieldMetadata("MOP1000", "FROM_SITE_I", "Issue from site ID", FieldType.Text, false),
                new FieldMetadata("MOP1000", "DTRCVDINVNTRY", "Date received in inventory", FieldType.Date, false),
                new FieldMetadata("MOP1000", "BACKFLUSHITEM_I", "Backflushed", FieldType.Boolean, false),
                new FieldMetadata("MOP1000", "NUMBERSCRAPPED_I", "Scrapped quantity", FieldType.Decimal, false),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_1", "Material unit cost", FieldType.Currency, false),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_2", "Material fixed overhead unit cost", FieldType.Currency, false),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_3", "Material variable overhead unit cost", FieldType.Currency, false),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_4", "Labor unit cost", FieldType.Currency, false),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_5", "Labor fixed overhead unit cost", FieldType.Currency, false),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_6", "Labor variable overhead unit cost", FieldType.Currency, false),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_7", "Machine unit cost", FieldType.Currency, false),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_8", "Machine fixed overhead unit cost", FieldType.Currency, false),
                new FieldMetadata("MOP1000", "ITEM_COSTS_ARRAY_I_9", "Machine variable overhead unit cost", FieldType.Currency, false),

                new FieldMetadata("MOP1000", "ITMTRKOP", "Item tracking option", FieldType.ListItem, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Serial numbers"),
                        new FieldListItemMetadata(3, "Lot numbers")
                    }
                }
            };

            // The response wraps the list built on this call, so each caller receives its own
            // field objects.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
