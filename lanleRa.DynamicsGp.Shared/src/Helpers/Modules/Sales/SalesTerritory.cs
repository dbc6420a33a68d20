/*
 * Describes the sales territory entity for the metadata layer: its single table, its link to
 * customers and its field list. The Sales router calls these methods for the "rm-sales-territory"
 * key, and never asks this class for field numbers or query splits. Each method builds new lists
 * on every call and shares no state, so they can be called in any order and callers can change the
 * results without affecting later calls. All fields come from RM00303 except Note, which is
 * computed by its script.
 */
using lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales
{
    /// <summary>
    /// Metadata for sales territories, a single table RM00303 with no email table and no
    /// version-dependent layout.
    /// </summary>
    public static class SalesTerritory
    {
        #region Functions - Public

        /// <summary>
        /// Takes no version, so the router's version string has no effect on the table list. Unlike
        /// Salesperson, no email table is added, so no territory field may name the "Email" table.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            return new List<TableMetadata>
            {
                new TableMetadata("RM00303")
            };
        }

        /// <summary>
        /// Each territory is a parent of the customers that share its SALSTERR, joined on that same
        /// column on both sides.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // Both sides of the join pair are SALSTERR, so a territory matches every customer with
            // the same SALSTERR value. The target key "rm-customer" must match the router's
            // case-sensitive key exactly.
            return new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new RelationshipMetadata("Customers", "rm-customer", RelationshipType.OneToMany,
                    true, new[] { "SALSTERR", "SALSTERR" })
                }
            };
        }

        /// <summary>
        /// SALSTERR is the key field. The Note field is computed by its script from SY03900 using
        /// the territory's NOTEINDX and gives an empty string when no note row exists. SLPRSNID
        /// here holds the territory manager's salesperson ID.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            // Only SALSTERR carries the key number 1, and only SALSTERR, SLTERDSC and COUNTRY
            // carry the extra true flag; the rest use the defaults. NOTEINDX is shown with zero
            // decimals and no summary, since it only links to SY03900. The Note script refers to
            // RM00303.NOTEINDX by that table name, so it works only if the generated query exposes
            // the table as RM00303.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new FieldMetadata("RM00303", "SALSTERR", "Sales territory ID", FieldType.String, 1, true),
                    new FieldMetadata("RM00303", "SLTERDSC", "Description", FieldType.String, true),
                    new FieldMetadata("RM00303", "COUNTRY", "Country", FieldType.String, true),
                    new FieldMetadata("RM00303", "COMSLLYR", "Commisioned sales (last year)", FieldType.Currency),
                    new FieldMetadata("RM00303", "COMSLTDT", "Commisioned sales (year to date)", FieldType.Currency),
                    new FieldMetadata("RM00303", "CSTLSTYR", "Cost of sales (last year)", FieldType.Currency),
                    new FieldMetadata("RM00303", "COSTTODT", "Cost of sales (year to date)", FieldType.Currency),
                    new FieldMetadata("RM00303", "CREATDDT", "Created date", FieldType.Date),
                    new FieldMetadata("RM00303", "INACTIVE", "Inactive", FieldType.Boolean),
                    new FieldMetadata("RM00303", "KPCALHST", "Maintain history (calendar year)", FieldType.Boolean),
                    new FieldMetadata("RM00303", "KPERHIST", "Maintain history (fiscal year)", FieldType.Boolean),
                    new FieldMetadata("RM00303", "MODIFDT", "Modified date", FieldType.Date),
                    new FieldMetadata("RM00303", "NCOMSLYR", "Non-commissioned sales (last year)", FieldType.Currency),
                    new FieldMetadata("RM00303", "NCOMSLTD", "Non-commissioned sales (year to date)", FieldType.Currency),
                    new FieldMetadata("RM00303", "NOTEINDX", "Note index", FieldType.Number)
                    {
                        DecimalPlaces = 0, SummaryMethod = nameof(SummaryMethod.None)
                    },
                    new FieldMetadata("", "Note", FieldType.Note) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = RM00303.NOTEINDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                    new FieldMetadata("RM00303", "STMGRFNM", "Manager first name", FieldType.String),
                    new FieldMetadata("RM00303", "STMGRLNM", "Manager last name", FieldType.String),
                    new FieldMetadata("RM00303", "STMGRMNM", "Manager middle name", FieldType.String),
                    new FieldMetadata("RM00303", "SLPRSNID", "Manager salesperson ID", FieldType.String),
                    new FieldMetadata("RM00303", "TTLCOMLY", "Total commissions (last year)", FieldType.Currency),
                    new FieldMetadata("RM00303", "TTLCOMTD", "Total commissions (year to date)", FieldType.Currency)
                }
            };
        }

        #endregion Functions - Public
    }
}
