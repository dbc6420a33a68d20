/*
 * Describes the salesperson entity as metadata: the tables it reads, its link to customers, and
 * the field catalogue with labels, types, value lists and one SQL-computed note. The Sales
 * dispatcher sends "rm-salesperson" to GetTables, GetRelationships and GetFields; it has no
 * favorites or forms case for it, so those calls get the empty defaults. Every method builds new
 * objects on each call and no state is shared.
 */
using lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales
{
    /// <summary>
    /// Holds no fields, so a caller can change a returned list or response without affecting later
    /// calls.
    /// </summary>
    public static class Salesperson
    {
        /// <summary>
        /// a function to get the tables for a specified entity.
        /// </summary>
        /// <returns> a list of tables</returns>
        public static List<TableMetadata> GetTables()
        {
            // The base table comes first, then the email table from ModuleHelper keyed on SLPRSNID
            // of RM00301; its "Email" name is the same table name the INET1 field in GetFields
            // uses, so renaming one means renaming the other.
            return new List<TableMetadata>
            {
                new TableMetadata("RM00301"),
                ModuleHelper.GetEmailTableMetadata("SLP", "Email", "RM00301", "SLPRSNID", null)
            };
        }

        /// <summary>
        /// a function to get the relationships for a specified entity.
        /// </summary>
        /// <returns> a response containing a list of relationships</returns>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // Points to the "rm-customer" entity and pairs SLPRSNID on this side with SLPRSNID on
            // the customer side, which Sales.GetRelationships resolves through Customer.
            return new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new RelationshipMetadata("Customers", "rm-customer", RelationshipType.OneToMany,
                    true, new[] { "SLPRSNID", "SLPRSNID" })
                }
            };
        }

        /// <summary>
        /// a function to get the fields for a specified entity.
        /// </summary>
        /// <returns> a response containing a list of field metadata</returns>
        public static FieldMetadataResponse GetFields()
        {
            // MappedList fields store numbers that are shown as labels: a COMAPPTO of 1 shows
            // "Total invoice", and a COMMDEST of 2 shows "Payables". NOTEINDX is a Number with
            // zero decimals and SummaryMethod None, so it is shown as a whole index and never
            // summed. The Note field has an empty table name because its value comes from its SQL
            // script: it takes the first TXTFIELD in SY03900 whose NOTEINDX equals
            // RM00301.NOTEINDX, and isnull turns a missing note into an empty string. The script
            // names RM00301 directly, so the surrounding query must expose that table under that
            // name. INET1 is read from the "Email" table declared in GetTables.
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("RM00301", "SLPRSNID", "Salesperson ID", FieldType.String, 1, true),
                new FieldMetadata("RM00301", "SLPRSNFN", "First name", FieldType.String, true),
                new FieldMetadata("RM00301", "SPRSNSLN", "Last name", FieldType.String, true),
                new FieldMetadata("RM00301", "PHONE1", "Phone 1", FieldType.PhoneNumber, true),
                new FieldMetadata("RM00301", "EMPLOYID", "Employee ID", FieldType.String),
                new FieldMetadata("RM00301", "VENDORID", "Vendor ID", FieldType.String),
                new FieldMetadata("RM00301", "SPRSNSMN", "Middle name", FieldType.String),
                new FieldMetadata("RM00301", "ADDRESS1", "Address 1", FieldType.String),
                new FieldMetadata("RM00301", "ADDRESS2", "Address 2", FieldType.String),
                new FieldMetadata("RM00301", "ADDRESS3", "Address 3", FieldType.String),
                new FieldMetadata("RM00301", "CITY", "City", FieldType.String),
                new FieldMetadata("RM00301", "STATE", "State", FieldType.String),
                new FieldMetadata("RM00301", "ZIP", "ZIP code", FieldType.String),
                new FieldMetadata("RM00301", "COUNTRY", "Country", FieldType.String),
                new FieldMetadata("RM00301", "PHONE2", "Phone 2", FieldType.PhoneNumber),
                new FieldMetadata("RM00301", "PHONE3", "Phone 3", FieldType.PhoneNumber),
                new FieldMetadata("RM00301", "FAX", "Fax number", FieldType.String),
                new FieldMetadata("RM00301", "INACTIVE", "Inactive", FieldType.Boolean),
                new FieldMetadata("RM00301", "SALSTERR", "Sales territory ID", FieldType.String),
                new FieldMetadata("RM00301", "COMMCODE", "Commission ID", FieldType.String),
                new FieldMetadata("RM00301", "COMPRCNT", "Commission percent", FieldType.Percent),
                new FieldMetadata("RM00301", "STDCPRCT", "Standard commission percent", FieldType.Percent),
                new FieldMetadata("RM00301", "COMAPPTO", "Commision applied to", FieldType.MappedList)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Sales"), new FieldListItemMetadata(1, "Total invoice")
                    }
                },
                new FieldMetadata("RM00301", "COSTTODT", "Cost of sales (year to date)", FieldType.Currency),
                new FieldMetadata("RM00301", "CSTLSTYR", "Cost of sales (last year)", FieldType.Currency),
                new FieldMetadata("RM00301", "TTLCOMTD", "Total commissions (year to date)", FieldType.Currency),
                new FieldMetadata("RM00301", "TTLCOMLY", "Total commissions (last year)", FieldType.Currency),
                new FieldMetadata("RM00301", "COMSLTDT", "Commisioned sales (year to date)", FieldType.Currency),
                new FieldMetadata("RM00301", "COMSLLYR", "Commisioned sales (last year)", FieldType.Currency),
                new FieldMetadata("RM00301", "NCOMSLTD", "Non-commisioned sales (year to date)", FieldType.Currency),
                new FieldMetadata("RM00301", "NCOMSLYR", "Non-commisioned sales (last year)", FieldType.Currency),
                new FieldMetadata("RM00301", "KPCALHST", "Keep calendar year history", FieldType.Boolean),
                new FieldMetadata("RM00301", "KPERHIST", "Keep fiscal year history", FieldType.Boolean),
                new FieldMetadata("RM00301", "NOTEINDX", "Note index", FieldType.Number)
                {
                    DecimalPlaces = 0, SummaryMethod = nameof(SummaryMethod.None)
                },
                new FieldMetadata("", "Note", FieldType.Note) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = RM00301.NOTEINDX),'')", ScriptLanguage = nameof(ScriptLanguage.SQL) },
                new FieldMetadata("RM00301", "MODIFDT", "Modified date", FieldType.Date),
                new FieldMetadata("RM00301", "CREATDDT", "Created date", FieldType.Date),
                new FieldMetadata("RM00301", "COMMDEST", "Commision destination", FieldType.MappedList){ListItems=new List<FieldListItemMetadata>{new FieldListItemMetadata(1, "Payroll"), new FieldListItemMetadata(2, "Payables")}},
                new FieldMetadata("Email", "INET1", "Email address", FieldType.Email)
            };

            // Only Fields is set; all other response properties keep their defaults.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
