/*
 * Describes the single table EXPV1003 through three stateless methods. GetFieldName turns a
 * numeric field number into a (table, column) pair. GetTables lists the one table involved.
 * GetFields returns, for each column, its display label, its FieldType and, for list fields, the
 * integer-to-label choices. The methods share no state, can be called in any order and build fresh
 * objects on every call. The 47 column names returned by GetFieldName match the 47 names listed in
 * GetFields one for one, so adding or renaming a column means editing both methods.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    /// <summary>
    /// Holds no fields. Every result is rebuilt from literals on each call, so a caller that
    /// changes a returned list affects only its own copy.
    /// </summary>
    public static class Picklist
    {
        /// <summary>
        /// Returns a new Tuple whose Item1 is the table name and Item2 the column name for a known
        /// field number. Any other number gets null, so callers must check for null before reading
        /// Item1 or Item2. For example, 19116 yields ("EXPV1003", "ITEMNMBR") while 1 yields null.
        /// The numbers are keys local to this class: 18942 maps here to BOMUSERDEF1_I but to
        /// USERDEF1 in RecordedOutsourcingShipment.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // Every arm names the same table, EXPV1003, and the discard arm catches every unlisted
            // number. A new field needs an arm here and a matching entry in GetFields, or a number
            // would resolve to a column that GetFields does not describe.
            return fieldNumber switch
            {
                22861 => new Tuple<string, string>("EXPV1003", "MANUFACTUREORDER_I"),
                25785 => new Tuple<string, string>("EXPV1003", "MANUFACTUREORDERST_I"),
                27519 => new Tuple<string, string>("EXPV1003", "PPN_I"),
                26396 => new Tuple<string, string>("EXPV1003", "POSITION_NUMBER"),
                19116 => new Tuple<string, string>("EXPV1003", "ITEMNMBR"),
                27530 => new Tuple<string, string>("EXPV1003", "ITEMDESC"),
                27520 => new Tuple<string, string>("EXPV1003", "MRPAMOUNT_I"),
                27533 => new Tuple<string, string>("EXPV1003", "QTYREMAI"),
                27527 => new Tuple<string, string>("EXPV1003", "ATYALLOC"),
                27528 => new Tuple<string, string>("EXPV1003", "QTY_ISSUED_I"),
                27529 => new Tuple<string, string>("EXPV1003", "QTY_BACKFLUSHED_I"),
                27526 => new Tuple<string, string>("EXPV1003", "NUMBERSCRAPPED_I"),
                18298 => new Tuple<string, string>("EXPV1003", "REQDATE"),
                8057 => new Tuple<string, string>("EXPV1003", "UOFM"),
                26397 => new Tuple<string, string>("EXPV1003", "LOCNCODE"),
                26277 => new Tuple<string, string>("EXPV1003", "WCID_I"),
                24472 => new Tuple<string, string>("EXPV1003", "BACKFLUSHITEM_I"),
                22305 => new Tuple<string, string>("EXPV1003", "ALTERNATE_I"),
                27491 => new Tuple<string, string>("EXPV1003", "ALTERNATEPARTFOR_I"),
                1768 => new Tuple<string, string>("EXPV1003", "ALLOCATED_I"),
                27524 => new Tuple<string, string>("EXPV1003", "ALLOCATEUID_I"),
                27521 => new Tuple<string, string>("EXPV1003", "ALLOCATEDATEI"),
                27496 => new Tuple<string, string>("EXPV1003", "ACTUAL_CONSUMED_CHECK_I"),
                22231 => new Tuple<string, string>("EXPV1003", "BOMCAT_I"),
                22232 => new Tuple<string, string>("EXPV1003", "BOMNAME_I"),
                27523 => new Tuple<string, string>("EXPV1003", "ISSUED_I"),
                27532 => new Tuple<string, string>("EXPV1003", "BOMSEQ_I"),
                23179 => new Tuple<string, string>("EXPV1003", "MRPISSUEDATE_I"),
                27525 => new Tuple<string, string>("EXPV1003", "ISSUEDUID_I"),
                22450 => new Tuple<string, string>("EXPV1003", "ROUTINGNAME_I"),
                24256 => new Tuple<string, string>("EXPV1003", "RTSEQNUM_I"),
                27494 => new Tuple<string, string>("EXPV1003", "BOMSINGLELOT_I"),
                6142 => new Tuple<string, string>("EXPV1003", "SUBASSEMBLY_I"),
                27522 => new Tuple<string, string>("EXPV1003", "SUBASSEMBLYOF_I"),
                18117 => new Tuple<string, string>("EXPV1003", "UNITCOST"),
                18955 => new Tuple<string, string>("EXPV1003", "PHANTOM_I"),
                27511 => new Tuple<string, string>("EXPV1003", "SEQ_I"),
                27531 => new Tuple<string, string>("EXPV1003", "LINK_TO_SEQUENCE_I"),
                24458 => new Tuple<string, string>("EXPV1003", "LEADTIMEOFFSET_I"),
                27493 => new Tuple<string, string>("EXPV1003", "OFFSET_FROM_I"),
                24469 => new Tuple<string, string>("EXPV1003", "FLOORSTOCK_I"),
                27489 => new Tuple<string, string>("EXPV1003", "FIXED_QTY_I"),
                24462 => new Tuple<string, string>("EXPV1003", "BOMENGAPPROVAL_I"),
                32564 => new Tuple<string, string>("EXPV1003", "CHANGEDATE_I"),
                27495 => new Tuple<string, string>("EXPV1003", "USERID"),
                18942 => new Tuple<string, string>("EXPV1003", "BOMUSERDEF1_I"),
                18943 => new Tuple<string, string>("EXPV1003", "BOMUSERDEF2_I"),
                _ => null
            };
        }

        /// <summary>
        /// Returns a newly built list holding one TableMetadata for EXPV1003, the only table named
        /// anywhere in this class.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            var tables = new List<TableMetadata>
            {
                new("EXPV1003")
            };
            return tables;
        }

        /// <summary>
        /// Builds one FieldMetadata per column, giving each its table, column, display label and
        /// FieldType, and returns them wrapped in a FieldMetadataResponse. A new list is built on
        /// each call. Entries that pass a trailing true come first, MANUFACTUREORDER_I through
        /// WCID_I, and the rest omit it. Only MANUFACTUREORDER_I also passes the integer 1 ahead of
        /// that flag.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // The list fields MANUFACTUREORDERST_I, BOMCAT_I and OFFSET_FROM_I carry ListItems
            // that pair integer values, numbered from 1, with labels. So value 3 of
            // MANUFACTUREORDERST_I pairs with "Released" and value 2 of OFFSET_FROM_I with
            // "Manufacturing order due date". SummaryMethod is set through nameof, which yields
            // the string "Count", on BOMSEQ_I, SEQ_I, LINK_TO_SEQUENCE_I and LEADTIMEOFFSET_I, so
            // renaming SummaryMethod.Count changes that string. LINK_TO_SEQUENCE_I is a Decimal
            // field whose DecimalPlaces is set to 0.
            List<FieldMetadata> fields =
            [
                new("EXPV1003", "MANUFACTUREORDER_I", "Manufacturing order", FieldType.Text, 1, true),
                new("EXPV1003", "MANUFACTUREORDERST_I", "Manufacturing order status", FieldType.List, true)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Quote/estimate"),
                        new FieldListItemMetadata(2, "Open"),
                        new FieldListItemMetadata(3, "Released"),
                        new FieldListItemMetadata(4, "Hold"),
                        new FieldListItemMetadata(5, "Canceled"),
                        new FieldListItemMetadata(6, "Complete"),
                        new FieldListItemMetadata(7, "Partially received"),
                        new FieldListItemMetadata(8, "Closed")
                    ]
                },
                new("EXPV1003", "PPN_I", "Parent item number", FieldType.Text, true),
                new("EXPV1003", "POSITION_NUMBER", "Position number", FieldType.Number, true),
                new("EXPV1003", "ITEMNMBR", "Component item number", FieldType.Text, true),
                new("EXPV1003", "ITEMDESC", "Component item description", FieldType.Text, true),
                new("EXPV1003", "MRPAMOUNT_I", "Required quantity", FieldType.Decimal, true),
                new("EXPV1003", "QTYREMAI", "Quantity remaining to allocate/issue", FieldType.Decimal, true),
                new("EXPV1003", "ATYALLOC", "Quantity allocated", FieldType.Decimal, true),
                new("EXPV1003", "QTY_ISSUED_I", "Quantity issued", FieldType.Decimal, true),
                new("EXPV1003", "QTY_BACKFLUSHED_I", "Quantity backflushed", FieldType.Decimal, true),
                new("EXPV1003", "NUMBERSCRAPPED_I", "Quantity scrapped", FieldType.Decimal, true),
                new("EXPV1003", "REQDATE", "Required date", FieldType.DateTime, true),
                new("EXPV1003", "UOFM", "U of M", FieldType.Text, true),
                new("EXPV1003", "LOCNCODE", "Issue from", FieldType.Text, true),
                new("EXPV1003", "WCID_I", "Issue to", FieldType.Text, true),
                new("EXPV1003", "BACKFLUSHITEM_I", "Backflush item", FieldType.Boolean),
                new("EXPV1003", "ALTERNATE_I", "Alternate", FieldType.Boolean),
                new("EXPV1003", "ALTERNATEPARTFOR_I", "Alternate for", FieldType.Text),
                new("EXPV1003", "ALLOCATED_I", "Allocated", FieldType.Boolean),
                new("EXPV1003", "ALLOCATEUID_I", "Allocated by", FieldType.Text),
                new("EXPV1003", "ALLOCATEDATEI", "Allocated date", FieldType.DateTime),
                new("EXPV1003", "ACTUAL_CONSUMED_CHECK_I", "Actual consumed check", FieldType.Boolean),
                new("EXPV1003", "BOMCAT_I", "BOM type", FieldType.List)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "MFG BOM"),
                        new FieldListItemMetadata(2, "ENG. BOM"),
                        new FieldListItemMetadata(3, "ARCH. BOM"),
                        new FieldListItemMetadata(4, "CONFIG. BOM"),
                        new FieldListItemMetadata(5, "SUPER BOM")
                    ]
                },
                new("EXPV1003", "BOMNAME_I", "BOM name", FieldType.Text),
                new("EXPV1003", "ISSUED_I", "Issued", FieldType.Boolean),
                new("EXPV1003", "BOMSEQ_I", "BOM position number", FieldType.Number)
                {
                    SummaryMethod = nameof(SummaryMethod.Count)
                },
                new("EXPV1003", "MRPISSUEDATE_I", "Issue date", FieldType.DateTime),
                new("EXPV1003", "ISSUEDUID_I", "Issued by", FieldType.Text),
                new("EXPV1003", "ROUTINGNAME_I", "Routing name", FieldType.Text),
                new("EXPV1003", "RTSEQNUM_I", "Routing sequence", FieldType.Text),
                new("EXPV1003", "BOMSINGLELOT_I", "Single lot", FieldType.Boolean),
                new("EXPV1003", "SUBASSEMBLY_I", "Subassembly", FieldType.Boolean),
                new("EXPV1003", "SUBASSEMBLYOF_I", "Subassembly of", FieldType.Text),
                new("EXPV1003", "UNITCOST", "Unit cost", FieldType.Currency),
                new("EXPV1003", "PHANTOM_I", "Phantom", FieldType.Boolean),
                new("EXPV1003", "SEQ_I", "Picklist sequence", FieldType.Number)
                {
                    SummaryMethod = nameof(SummaryMethod.Count)
                },
                new("EXPV1003", "LINK_TO_SEQUENCE_I", "Link to sequence", FieldType.Decimal)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(SummaryMethod.Count)
                },
                new("EXPV1003", "LEADTIMEOFFSET_I", "Lead time offset", FieldType.Decimal)
                {
                    SummaryMethod = nameof(SummaryMethod.Count)
                },
                new("EXPV1003", "OFFSET_FROM_I", "Offset from", FieldType.List)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Manufacturing order start date"),
                        new FieldListItemMetadata(2, "Manufacturing order due date")
                    ]
                },
                new("EXPV1003", "FLOORSTOCK_I", "Floor stock", FieldType.Boolean),
                new("EXPV1003", "FIXED_QTY_I", "Fixed quantity", FieldType.Decimal),
                new("EXPV1003", "BOMENGAPPROVAL_I", "Eng. approval required", FieldType.Boolean),
                new("EXPV1003", "CHANGEDATE_I", "Change date", FieldType.DateTime),
                new("EXPV1003", "USERID", "Changed by", FieldType.Text),
                new("EXPV1003", "BOMUSERDEF1_I", "User defined 1", FieldType.Text),
                new("EXPV1003", "BOMUSERDEF2_I", "User defined 2", FieldType.Text)
            ];
            // Only Fields is set on the response, and the list goes in as built, in declaration
            // order.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
