/*
 * Describes the fixed asset book entity to the metadata layer: which tables to query, which
 * columns to offer and which note form exists. GetTables makes FA00200 the root and left-joins the
 * asset and book tables to it. GetFields labels columns from those same three tables, and its Note
 * script refers to the root by the name FA00200. Only GetFields touches the database: it reads
 * FA00200's column names through the given connection and drops listed FA00200 columns the table
 * lacks. The other methods hold no state and build the same result on each call.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FixedAssets
{
    /// <summary>
    /// Static and stateless; every method builds new lists on each call, so a caller that adds to
    /// or removes from a returned list does not change what later calls return.
    /// </summary>
    public static class AssetBook
    {
        /// <summary>
        /// This project holds no SmartList field numbers for the asset book entity, so every number
        /// gives null.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber) => null;

        /// <summary>
        /// FA00200, one row per asset and book, is the root. The asset comes from FA00100 by
        /// ASSETINDEX and the book ID from FA40200 by BOOKINDX.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            List<TableMetadata> metadata = new List<TableMetadata>();
            // FA00200 is added first and has no parent; the two entries after it each name FA00200
            // as the table they join to.
            metadata.Add(new TableMetadata("FA00200"));
            // The string pair gives the column on the joined table and then the one on FA00200,
            // here ASSETINDEX on both sides; with a left join a book row with no matching FA00100
            // row is still returned, and its asset columns come back null.
            metadata.Add(new TableMetadata("FA00100", "FA00200", JoinMethod.Left, new string[] { "ASSETINDEX", "ASSETINDEX" }));
            // Same shape for the book: BOOKINDX links each FA00200 row to its FA40200 row, which
            // supplies BOOKID and BOOKDESC in GetFields.
            metadata.Add(new TableMetadata("FA40200", "FA00200", JoinMethod.Left, new string[] { "BOOKINDX", "BOOKINDX" }));
            return metadata;
        }

        /// <summary>
        /// Asset index and book index form the key; the asset ID, suffix and book ID the book
        /// actions send are looked up to them. Some FA00200 columns were added in later versions,
        /// so only the FA00200 columns present in the database are offered.
        /// </summary>
        public static FieldMetadataResponse GetFields(DbConnection db)
        {
            // Entries give table, column, label and type; the integers 1 and 2 on ASSETINDEX and
            // BOOKINDX set their places in the key. SummaryMethod holds the enum member's name
            // from Enum.GetName and is set to None on suffix, indexes, lives and percentages,
            // while dollar amounts keep the default. Picklists map stored integers to labels, so a
            // DEPRECIATIONMETHOD of 6 shows as "200% DB". The table-less Note reads the first
            // SY03900 text for FA00200.NOTEINDX and gives an empty string when there is none.
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("FA00100", "ASSETID", "Asset ID", FieldType.Text, true),
                new FieldMetadata("FA00100", "ASSETIDSUF", "Suffix", FieldType.Number, true) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00100", "ASSETDESC", "Asset description", FieldType.Text, true),
                new FieldMetadata("FA40200", "BOOKID", "Book ID", FieldType.Text, true),
                new FieldMetadata("FA00200", "PLINSERVDATE", "Place in service date", FieldType.Date, true),
                new FieldMetadata("FA00200", "COSTBASIS", "Cost basis", FieldType.DollarAmount, true),
                new FieldMetadata("FA00200", "YTDDEPRAMT", "YTD depreciation", FieldType.DollarAmount, true),
                new FieldMetadata("FA00200", "LTDDEPRAMT", "LTD depreciation", FieldType.DollarAmount, true),
                new FieldMetadata("FA00200", "NETBOOKVALUE", "Net book value", FieldType.DollarAmount, true),
                new FieldMetadata("FA40200", "BOOKDESC", "Book description", FieldType.Text, false),
                new FieldMetadata("FA00100", "ASSETCLASSID", "Asset class ID", FieldType.Text, false),
                new FieldMetadata("FA00200", "ASSETINDEX", "Asset index", FieldType.Number, 1, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00200", "BOOKINDX", "Book index", FieldType.Number, 2, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00200", "DATEADDED", "Date added", FieldType.Date, false),
                new FieldMetadata("FA00200", "DELETEDATE", "Delete date", FieldType.Date, false),
                new FieldMetadata("FA00200", "DEPRBEGDATE", "Depreciation begin date", FieldType.Date, false),
                new FieldMetadata("FA00200", "DEPRTODATE", "Depreciated to date", FieldType.Date, false),
                new FieldMetadata("FA00200", "FULLYDEPRFLAG", "Fully depreciated flag", FieldType.Text, false),
                new FieldMetadata("FA00200", "FULLYDEPRDATE", "Fully depreciated date", FieldType.Date, false),
                new FieldMetadata("FA00200", "ORIGINALLIFEYEARS", "Original life (years)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00200", "ORIGINALLIFEDAYS", "Original life (days)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00200", "REMAININGLIFEYEARS", "Remaining life (years)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00200", "REMAININGLIFEDAYS", "Remaining life (days)", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00200", "LASTRECALCDATE", "Last recalculation date", FieldType.Date, false),
                new FieldMetadata("FA00200", "BEGINYEARCOST", "Beginning year cost", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "BAGINSALVAGE", "Beginning salvage value", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "BEGINRESERVE", "Beginning reserve", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "SALVAGEVALUE", "Salvage value", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "CURRUNDEPRAMT", "Current run depreciation amount", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "PREVRUNDEPRAMT", "Previous run depreciation amount", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "AMORTIZATIONAMOUNT", "Amortization amount/percentage", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "Initial_Allowance_Perc", "Initial allowance percentage", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00200", "Initial_Allowance_Amount", "Initial allowance amount", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "SPECDEPRALLOW", "Special depreciation allowance", FieldType.Boolean, false),
                new FieldMetadata("FA00200", "SPECDEPRALLOWPCT", "Special depreciation allowance percentage", FieldType.Number, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("FA00200", "SPECDEPRALLOWAMT", "Special depreciation allowance amount", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "LUXAUTOIND", "Luxury automobile", FieldType.Boolean, false),
                new FieldMetadata("FA00200", "LUXVANTRUCK", "Luxury van or truck", FieldType.Boolean, false),
                new FieldMetadata("FA00200", "LUXELAUTO", "Luxury electric auto", FieldType.Boolean, false),
                new FieldMetadata("FA00200", "RECGAINLOSS", "Recognized gain or loss", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "NONRECGAINLOSS", "Non-recognized gain or loss", FieldType.DollarAmount, false),
                new FieldMetadata("FA00200", "LASTMNTDDATE", "Last maintained date", FieldType.Date, false),
                new FieldMetadata("FA00200", "LASTMNTDTIME", "Last maintained time", FieldType.Time, false),
                new FieldMetadata("FA00200", "LASTMNTDUSERID", "Last maintained user ID", FieldType.Text, false),
                new FieldMetadata("FA00200", "NOTEINDX", "Note index", FieldType.LongNumber, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
                new FieldMetadata("", "Note", FieldType.Script, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = FA00200.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL) },
                new FieldMetadata("FA00200", "DEPRECIATIONMETHOD", "Depreciation method", FieldType.Picklist, false) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Straight-line orig life"), new FieldListItemMetadata(2, "Straight-line rem life"), new FieldListItemMetadata(3, "125% DB"), new FieldListItemMetadata(4, "150% DB"), new FieldListItemMetadata(5, "175% DB"), new FieldListItemMetadata(6, "200% DB"), new FieldListItemMetadata(7, "SOY Digits"), new FieldListItemMetadata(8, "Remaining life"), new FieldListItemMetadata(9, "Amortization"), new FieldListItemMetadata(10, "ACRS personal"), new FieldListItemMetadata(11, "ACRS real"), new FieldListItemMetadata(12, "ACRS real MSL"), new FieldListItemMetadata(13, "ACRS LIH"), new FieldListItemMetadata(14, "ACRS foreign real"), new FieldListItemMetadata(15, "No depreciation"), new FieldListItemMetadata(16, "Declining balance")
                }},
                new FieldMetadata("FA00200", "AVERAGINGCONV", "Averaging convention", FieldType.Picklist, false) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Half-year"), new FieldListItemMetadata(2, "Modified half-year"), new FieldListItemMetadata(3, "Mid-month (1st)"), new FieldListItemMetadata(4, "Mid-month (15th)"), new FieldListItemMetadata(5, "Mid-quarter"), new FieldListItemMetadata(6, "Next month"), new FieldListItemMetadata(7, "Full month"), new FieldListItemMetadata(8, "Next year"), new FieldListItemMetadata(9, "Full year"), new FieldListItemMetadata(10, "Full year all year"), new FieldListItemMetadata(11, "None"), new FieldListItemMetadata(12, "Next period"), new FieldListItemMetadata(13, "Full period")
                }},
                new FieldMetadata("FA00200", "SWITCHOVER", "Switchover", FieldType.Picklist, false) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "No switch"), new FieldListItemMetadata(2, "Straight-line")
                }},
                new FieldMetadata("FA00200", "AMORTIZATIONCODE", "Amortization code", FieldType.Picklist, false) { ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Daily"), new FieldListItemMetadata(2, "Weekly"), new FieldListItemMetadata(3, "Monthly"), new FieldListItemMetadata(4, "Quarterly"), new FieldListItemMetadata(5, "Yearly"), new FieldListItemMetadata(6, "Percentage"), new FieldListItemMetadata(7, "Rate")
                }}
            };

            // An empty column list means the lookup failed; every field is then kept.
            List<string> columns = DatabaseHelper.GetTableFieldNames(db, "FA00200");
            // The Count guard matters: with an empty list, Contains would be false for every name,
            // and RemoveAll would then strip all FA00200 fields, leaving only the joined-table
            // columns and the Note.
            if (columns.Count > 0)
            {
                // Only fields whose table is FA00200 are tested, so FA00100 and FA40200 columns
                // and the table-less Note always stay. List.Contains compares strings exactly,
                // case included, so a field such as Initial_Allowance_Perc survives only if the
                // database spells it the same way. For example, a database without the two
                // Initial_Allowance columns loses just those two fields.
                fields.RemoveAll(field => field.TableName == "FA00200" && !columns.Contains(field.Field));
            }
            // RemoveAll keeps the remaining fields in their declared order, so the response lists
            // them in the same sequence as above, minus any that were dropped.
            return new FieldMetadataResponse { Fields = fields };
        }

        /// <summary>
        /// Returns the single form for editing an asset book's note, for the fa-book-note action.
        /// </summary>
        public static List<FormMetadata> GetForms()
        {
            // A new list with one entry is built per call. ModuleHelper builds the note form from
            // the title and the two identifiers fa-book and fa-book-note.
            List<FormMetadata> forms = new List<FormMetadata>();
            forms.Add(ModuleHelper.GetEditNoteForm("Edit asset book note", "fa-book", "fa-book-note"));
            return forms;
        }
    }
}
