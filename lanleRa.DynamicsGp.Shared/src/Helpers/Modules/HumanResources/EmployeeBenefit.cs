/*
 * Describes the employee benefit entity to the metadata layer. GetTables makes BE010130 the root
 * and left-joins UPR00100 for the employee's name, and GetFields lists the columns offered from
 * both tables. The join pairs UPR00100's EMPLOYID with BE010130's EMPID_I, so the two tables name
 * the employee with different columns. GetFields returns every listed field without checking the
 * database, and GetFieldName answers null for any number.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.HumanResources
{
    /// <summary>
    /// Metadata for the employee benefit record, held in BE010130, one row per employee and
    /// benefit. The employee ID column there is EMPID_I.
    /// </summary>
    public static class EmployeeBenefit
    {
        /// <summary>
        /// This project holds no SmartList field numbers for the employee benefit entity, so every
        /// number gives null.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber)
        {
            // The result is null whatever the number, zero and negatives included, so a lookup by
            // field number never finds a column for this entity.
            return null;
        }

        /// <summary>
        /// The employee's name comes from UPR00100, whose EMPLOYID matches EMPID_I.
        /// </summary>
        public static List<Microservice.Shared.Response.TableMetadata> GetTables()
        {
            // The collection expression builds a new list per call, root first. The pair gives
            // EMPLOYID on UPR00100 and then EMPID_I on BE010130. Because the join is left, a
            // benefit row with no matching employee is still returned, with FRSTNAME and LASTNAME
            // null.
            return
            [
                new Microservice.Shared.Response.TableMetadata("BE010130"),
                new Microservice.Shared.Response.TableMetadata("UPR00100", "BE010130", Microservice.Shared.Enums.JoinMethod.Left, "EMPLOYID", "EMPID_I")
            ];
        }

        /// <summary>
        /// Employee ID and benefit code form the key. Amounts are currency fields; codes stored as
        /// numbers without a known list are plain integers.
        /// </summary>
        public static Microservice.Shared.Response.FieldMetadataResponse GetFields()
        {
            // Key positions 1 and 2 sit on EMPID_I and BENEFIT. Cost and maximum columns use
            // Currency, while kind, status, completion status and frequency are bare Int with no
            // list items, so their stored numbers carry no labels here. SummaryMethod and
            // ScriptLanguage hold enum member names taken with nameof. The table-less Note reads
            // the first SY03900 text whose NOTEINDX equals BE010130.NOTESINDEX_I and yields an
            // empty string when there is none, so the query depends on the root keeping the name
            // BE010130.
            var fields = new List<Microservice.Shared.Response.FieldMetadata>
            {
                new("BE010130", "EMPID_I", "Employee ID", Microservice.Shared.Enums.FieldType.String, 1, true),
                new("UPR00100", "FRSTNAME", "First name", Microservice.Shared.Enums.FieldType.String, true),
                new("UPR00100", "LASTNAME", "Last name", Microservice.Shared.Enums.FieldType.String, true),
                new("BE010130", "BENEFIT", "Benefit", Microservice.Shared.Enums.FieldType.String, 2, true),
                new("BE010130", "DSCRIPTN", "Description", Microservice.Shared.Enums.FieldType.String, true),
                new("BE010130", "BNFBEGDT", "Benefit begin date", Microservice.Shared.Enums.FieldType.Date, true),
                new("BE010130", "BNFENDDT", "Benefit end date", Microservice.Shared.Enums.FieldType.Date, true),
                new("BE010130", "INACTIVE", "Inactive", Microservice.Shared.Enums.FieldType.Bool, true),
                new("BE010130", "BENEFITTYPE_I", "Benefit type", Microservice.Shared.Enums.FieldType.String),
                new("BE010130", "BENEFITKIND_I", "Benefit kind", Microservice.Shared.Enums.FieldType.Int),
                new("BE010130", "BENEFITSTATUS_I", "Benefit status", Microservice.Shared.Enums.FieldType.Int),
                new("BE010130", "COMPLETIONSTATUS_I", "Completion status", Microservice.Shared.Enums.FieldType.Int),
                new("BE010130", "POLICYNUMBER_I", "Policy number", Microservice.Shared.Enums.FieldType.String),
                new("BE010130", "DATEDUE_I", "Date due", Microservice.Shared.Enums.FieldType.Date),
                new("BE010130", "BENELIGIBILEDATE_I", "Benefit eligibility date", Microservice.Shared.Enums.FieldType.Date),
                new("BE010130", "ELIGIBILITYDATE_I", "Eligibility date", Microservice.Shared.Enums.FieldType.Date),
                new("BE010130", "IBENEFITAMOUNT_I", "Benefit amount", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "VARBENFT", "Variable benefit", Microservice.Shared.Enums.FieldType.Bool),
                new("BE010130", "BNFTFREQ", "Benefit frequency", Microservice.Shared.Enums.FieldType.Int),
                new("BE010130", "COSTEMPLOYEE_I", "Employee cost", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "COSTEMPLOYER_I", "Employer cost", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "COSTOTHER1_I", "Other cost 1", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "COSTOTHER2_I", "Other cost 2", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "COSTTOTAL_I", "Total cost", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "COSTCOBRA_I", "COBRA cost", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "BENEFITDEDUCTIBLE_I", "Deductible", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "BNPAYPMX", "Benefit pay period maximum", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "BNFYRMAX", "Benefit year maximum", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "BNFLFMAX", "Benefit lifetime maximum", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "LIFEAMTEMPL_I", "Life insurance amount (employee)", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "LIFEAMTSPOUSE_I", "Life insurance amount (spouse)", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "LIFEAMTCHILDREN_I", "Life insurance amount (children)", Microservice.Shared.Enums.FieldType.Currency),
                new("BE010130", "NUMBEROFCHILDREN_I", "Number of children", Microservice.Shared.Enums.FieldType.Int),
                new("BE010130", "PRIMARYBENEFICIARY_I", "Primary beneficiary", Microservice.Shared.Enums.FieldType.String),
                new("BE010130", "SECBENEFICIARY_I", "Secondary beneficiary", Microservice.Shared.Enums.FieldType.String),
                new("BE010130", "NOTESINDEX_I", "Note index", Microservice.Shared.Enums.FieldType.Integer)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.None)
                },
                new("", "Note", Microservice.Shared.Enums.FieldType.Note)
                {
                    Script =
                        "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = BE010130.NOTESINDEX_I),'')",
                    ScriptLanguage = nameof(Microservice.Shared.Enums.ScriptLanguage.Sql)
                },
                new("BE010130", "CHANGEBY_I", "Change by", Microservice.Shared.Enums.FieldType.String),
                new("BE010130", "CHANGEDATE_I", "Change date", Microservice.Shared.Enums.FieldType.Date)
            };

            // The fields go out in declared order with no filtering. Unlike AssetBook.GetFields,
            // no column is dropped when the database lacks it.
            return new Microservice.Shared.Response.FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
