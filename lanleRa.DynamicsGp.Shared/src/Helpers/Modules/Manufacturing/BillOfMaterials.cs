/*
 * Describes one reporting entity as static metadata: its single source table, the list of fields a
 * caller may choose from, and a reverse lookup from an integer field number to the table and field
 * name of one of those fields. GetTables, GetFields and GetFieldName keep no state, and each call
 * builds new objects, so a caller may change a returned list without affecting later calls. The
 * three are kept in agreement by hand: every pair GetFieldName can return names an entry in
 * GetFields, including the two computed fields whose table part is empty. A field added to
 * GetFields without a matching case cannot be found by number.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    /// <summary>
    /// Has no fields, only the three methods; Manufacturing calls them when the entity key is
    /// "mfg-bom".
    /// </summary>
    public static class BillOfMaterials
    {
        /// <summary>
        /// Maps a numeric field identifier to a (table name, field name) pair built from the same
        /// strings GetFields uses, so the result can be matched to one FieldMetadata entry. For
        /// example, 27486 yields ("EXPV1001", "PPN_I"), the first field GetFields lists. A number
        /// with no case, including zero or a negative value, falls through to null, so callers must
        /// check the result before reading Item1 or Item2.
        /// </summary>
        public static System.Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // The cases follow neither numeric nor field order, and C# rejects a duplicate case
            // label, so one number can never map to two names; a new field needs a number not used
            // below.
            switch (fieldNumber)
            {
                case 18943:
                    return new System.Tuple<string, string>("EXPV1001", "USERDEF2");
                case 18942:
                    return new System.Tuple<string, string>("EXPV1001", "USERDEF1");
                case 27499:
                    return new System.Tuple<string, string>("EXPV1001", "USERID");
                case 27498:
                    return new System.Tuple<string, string>("EXPV1001", "MODIFDT");
                case 27495:
                    return new System.Tuple<string, string>("EXPV1001", "CHANGEBY_I");
                case 24302:
                    return new System.Tuple<string, string>("EXPV1001", "CHANGEDATE_I");
                case 27496:
                    return new System.Tuple<string, string>("EXPV1001", "ACTUAL_CONSUMED_CHECK_I");
                case 24462:
                    return new System.Tuple<string, string>("EXPV1001", "BOMENGAPPROVAL_I");
                case 27494:
                    return new System.Tuple<string, string>("EXPV1001", "BOMSINGLELOT_I");
                case 27492:
                    // These two results have an empty table name and use the display label as the
                    // field name, matching the two computed entries at the end of GetFields
                    // exactly, label included; renaming either label in only one of the two
                    // methods leaves them unmatched.
                    return new System.Tuple<string, string>("", "Option percent");
                case 24460:
                    return new System.Tuple<string, string>("", "Scrap percentage");
                case 27493:
                    return new System.Tuple<string, string>("EXPV1001", "OFFSET_FROM_I");
                case 24458:
                    return new System.Tuple<string, string>("EXPV1001", "LEADTIMEOFFSET_I");
                case 24466:
                    return new System.Tuple<string, string>("EXPV1001", "EFFECTIVEOUTDATE_I");
                case 24465:
                    return new System.Tuple<string, string>("EXPV1001", "EFFECTIVEINDATE_I");
                case 6236:
                    return new System.Tuple<string, string>("EXPV1001", "EFFECTIVEDATE_I");
                case 27491:
                    return new System.Tuple<string, string>("EXPV1001", "ALTERNATEPARTFOR_I");
                case 22305:
                    return new System.Tuple<string, string>("EXPV1001", "ALTERNATE_I");
                case 24472:
                    return new System.Tuple<string, string>("EXPV1001", "BACKFLUSHITEM_I");
                case 24469:
                    return new System.Tuple<string, string>("EXPV1001", "FLOORSTOCK_I");
                case 26277:
                    return new System.Tuple<string, string>("EXPV1001", "WCID_I");
                case 26397:
                    return new System.Tuple<string, string>("EXPV1001", "LOCNCODE");
                case 18117:
                    return new System.Tuple<string, string>("EXPV1001", "UNITCOST");
                case 27489:
                    return new System.Tuple<string, string>("EXPV1001", "FIXED_QTY_I");
                case 8057:
                    return new System.Tuple<string, string>("EXPV1001", "UOFM");
                case 27484:
                    return new System.Tuple<string, string>("EXPV1001", "QUANTITY_I");
                case 27488:
                    return new System.Tuple<string, string>("EXPV1001", "SUBNAME_I");
                case 27487:
                    return new System.Tuple<string, string>("EXPV1001", "SUBCAT_I");
                case 19089:
                    return new System.Tuple<string, string>("EXPV1001", "CPN_I");
                case 27532:
                    return new System.Tuple<string, string>("EXPV1001", "BOMSEQ_I");
                case 32560:
                    return new System.Tuple<string, string>("EXPV1001", "BOM_REVISION_LEVEL");
                case 22232:
                    return new System.Tuple<string, string>("EXPV1001", "BOMNAME_I");
                case 32574:
                    return new System.Tuple<string, string>("EXPV1001", "BOMCAT_I");
                case 22231:
                    return new System.Tuple<string, string>("EXPV1001", "BOMTYPE_I");
                case 27486:
                    return new System.Tuple<string, string>("EXPV1001", "PPN_I");
            }

            // Reached for any number not listed above; Manufacturing.GetFieldName passes this null
            // on unchanged.
            return null;
        }

        /// <summary>
        /// Returns a new one-element list on each call; EXPV1001 is the only table named here, and
        /// every field in GetFields either names it directly or refers to it in its SQL script.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            return new List<TableMetadata>
            {
                new TableMetadata("EXPV1001")
            };
        }

        /// <summary>
        /// Builds the field catalogue and wraps it in a FieldMetadataResponse. The entries from
        /// BOMTYPE_I through EFFECTIVEDATE_I pass defaultField: true and every later entry passes
        /// false, so the default fields form one block at the top. BOMSEQ_I and LEADTIMEOFFSET_I,
        /// both numeric, set SummaryMethod to NoSummary, stored as the enum name string produced by
        /// ToString.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // List fields carry ListItems whose integer keys start at 1 and map stored codes to
            // labels; BOMTYPE_I and SUBCAT_I use identical five-item lists, so a stored 2 reads
            // "ENG. BOM" in both columns, and editing one list without the other would label the
            // same code differently. The last two entries have no table and are computed by a SQL
            // script that divides the stored integer by 10000.0: a stored 1250 gives 0.125. The .0
            // literal keeps SQL from doing integer division, which would turn 1250 / 10000 into 0.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("EXPV1001", "PPN_I", "Finished good item number", FieldType.String, 1, true),
                new FieldMetadata("EXPV1001", "BOMTYPE_I", "BOM type", FieldType.List, defaultField: true)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "MFG BOM"),
                        new FieldListItemMetadata(2, "ENG. BOM"),
                        new FieldListItemMetadata(3, "ARCH. BOM"),
                        new FieldListItemMetadata(4, "CONFIG. BOM"),
                        new FieldListItemMetadata(5, "SUPER BOM"),
                    }
                },
                new FieldMetadata("EXPV1001", "BOMCAT_I", "BOM category", FieldType.List, defaultField: true)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Regular"),
                        new FieldListItemMetadata(2, "Modular"),
                        new FieldListItemMetadata(3, "Phantom"),
                        new FieldListItemMetadata(4, "Option")
                    }
                },
                new FieldMetadata("EXPV1001", "BOMNAME_I", "BOM name", FieldType.String, defaultField: true),
                new FieldMetadata("EXPV1001", "BOM_REVISION_LEVEL", "Revision level", FieldType.String, defaultField: true),
                new FieldMetadata("EXPV1001", "BOMSEQ_I", "BOM position number", FieldType.Int, defaultField: true) { SummaryMethod = SummaryMethod.NoSummary.ToString() },
                new FieldMetadata("EXPV1001", "CPN_I", "Component", FieldType.String, defaultField: true),
                new FieldMetadata("EXPV1001", "SUBCAT_I", "Component BOM type", FieldType.List, defaultField: true)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "MFG BOM"),
                        new FieldListItemMetadata(2, "ENG. BOM"),
                        new FieldListItemMetadata(3, "ARCH. BOM"),
                        new FieldListItemMetadata(4, "CONFIG. BOM"),
                        new FieldListItemMetadata(5, "SUPER BOM"),
                    }
                },
                new FieldMetadata("EXPV1001", "SUBNAME_I", "Component BOM name", FieldType.String, defaultField: true),
                new FieldMetadata("EXPV1001", "QUANTITY_I", "Quantity", FieldType.Decimal, defaultField: true),
                new FieldMetadata("EXPV1001", "UOFM", "U of M", FieldType.String, defaultField: true),
                new FieldMetadata("EXPV1001", "FIXED_QTY_I", "Fixed quantity", FieldType.Decimal, defaultField: true),
                new FieldMetadata("EXPV1001", "UNITCOST", "Unit cost", FieldType.Currency, defaultField: true),
                new FieldMetadata("EXPV1001", "LOCNCODE", "Issue from", FieldType.String, defaultField: true),
                new FieldMetadata("EXPV1001", "WCID_I", "Issue to", FieldType.String, defaultField: true),
                new FieldMetadata("EXPV1001", "FLOORSTOCK_I", "Floor stock", FieldType.Bool, defaultField: true),
                new FieldMetadata("EXPV1001", "BACKFLUSHITEM_I", "Backflush item", FieldType.Bool, defaultField: true),
                new FieldMetadata("EXPV1001", "ALTERNATE_I", "Alternate", FieldType.Bool, defaultField: true),
                new FieldMetadata("EXPV1001", "ALTERNATEPARTFOR_I", "Alternate for", FieldType.String, defaultField: true),
                new FieldMetadata("EXPV1001", "EFFECTIVEDATE_I", "Effective date", FieldType.DateTime, defaultField: true),
                new FieldMetadata("EXPV1001", "EFFECTIVEINDATE_I", "Effective in date", FieldType.DateTime, defaultField: false),
                new FieldMetadata("EXPV1001", "EFFECTIVEOUTDATE_I", "Effective out date", FieldType.DateTime, defaultField: false),
                new FieldMetadata("EXPV1001", "LEADTIMEOFFSET_I", "Lead time offset", FieldType.Decimal, defaultField: false) { SummaryMethod = SummaryMethod.NoSummary.ToString() },
                new FieldMetadata("EXPV1001", "BOMSINGLELOT_I", "Single lot", FieldType.Bool, defaultField: false),
                new FieldMetadata("EXPV1001", "BOMENGAPPROVAL_I", "Eng. approval required", FieldType.Bool, defaultField: false),
                new FieldMetadata("EXPV1001", "ACTUAL_CONSUMED_CHECK_I", "Actual consumed check", FieldType.Bool, defaultField: false),
                new FieldMetadata("EXPV1001", "CHANGEDATE_I", "Change date", FieldType.DateTime, defaultField: false),
                new FieldMetadata("EXPV1001", "CHANGEBY_I", "Changed By", FieldType.String, defaultField: false),
                new FieldMetadata("EXPV1001", "MODIFDT", "Revision change date", FieldType.DateTime, defaultField: false),
                new FieldMetadata("EXPV1001", "USERID", "Revision changed by", FieldType.String, defaultField: false),
                new FieldMetadata("EXPV1001", "USERDEF1", "User defined 1", FieldType.String, defaultField: false),
                new FieldMetadata("EXPV1001", "USERDEF2", "User defined 2", FieldType.String, defaultField: false),
                new FieldMetadata("EXPV1001", "OFFSET_FROM_I", "Offset From", FieldType.List, defaultField: false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Manufacturing order start date"),
                        new FieldListItemMetadata(2, "Manufacturing order due date")
                    }
                },
                new FieldMetadata("", "Option percent", FieldType.Double, defaultField: false) { Script = "EXPV1001.OPTPERCENT_I / 10000.0", ScriptLanguage = ScriptLanguage.Sql.ToString() },
                new FieldMetadata("", "Scrap percentage", FieldType.Double, defaultField: false) { Script = "EXPV1001.SCRAPPERCENT_I / 10000.0", ScriptLanguage = ScriptLanguage.Sql.ToString() }
            };

            // Sets only Fields on the response; its other members keep whatever defaults the type
            // gives them.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
