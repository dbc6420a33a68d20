/*
 * Describes the employee education entity to the metadata layer. GetTables makes UPR00112 the root
 * and left-joins UPR00100 on EMPLOYID for the employee's name, and GetFields returns the columns
 * offered from both tables, unfiltered. GetFieldName answers null for every number.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.HumanResources
{
    /// <summary>
    /// Metadata for the employee education record, held in UPR00112, one row per employee and
    /// sequence number.
    /// </summary>
    public static class EmployeeEducation
    {
        /// <summary>
        /// This project holds no SmartList field numbers for the employee education entity, so
        /// every number gives null.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber)
        {
            // The result is null for any input, so this entity has no SmartList field mapping.
            return null;
        }

        /// <summary>
        /// The employee's name comes from UPR00100 by employee ID.
        /// </summary>
        public static List<Microservice.Shared.Response.TableMetadata> GetTables()
        {
            // EMPLOYID names the column on both sides of the join. Because the join is left, an
            // education row whose employee has no UPR00100 row still appears, with null name
            // columns.
            return
            [
                new Microservice.Shared.Response.TableMetadata("UPR00112"),
                new Microservice.Shared.Response.TableMetadata("UPR00100", "UPR00112", Microservice.Shared.Enums.JoinMethod.Left, "EMPLOYID", "EMPLOYID")
            ];
        }

        /// <summary>
        /// Employee ID and sequence number form the key.
        /// </summary>
        public static Microservice.Shared.Response.FieldMetadataResponse GetFields()
        {
            // EMPLOYID and SEQNUMBR hold key positions 1 and 2, so one employee can have several
            // education rows, told apart by sequence number. GRADUATIONYEAR, GPA, GPABASE and
            // YEARS are typed String, not numbers. The Note script matches on UPR00112.NOTEINDX;
            // this table calls the column NOTEINDX, while BE010130 calls it NOTESINDEX_I.
            var fields = new List<Microservice.Shared.Response.FieldMetadata>
            {
                new("UPR00112", "EMPLOYID", "Employee ID", Microservice.Shared.Enums.FieldType.String, 1, true),
                new("UPR00100", "FRSTNAME", "First name", Microservice.Shared.Enums.FieldType.String, true),
                new("UPR00100", "LASTNAME", "Last name", Microservice.Shared.Enums.FieldType.String, true),
                new("UPR00112", "UNIVERSITY", "School", Microservice.Shared.Enums.FieldType.String, true),
                new("UPR00112", "DEGREE", "Degree", Microservice.Shared.Enums.FieldType.String, true),
                new("UPR00112", "MAJOR", "Major", Microservice.Shared.Enums.FieldType.String, true),
                new("UPR00112", "GRADUATIONYEAR", "Graduation year", Microservice.Shared.Enums.FieldType.String, true),
                new("UPR00112", "SEQNUMBR", "Sequence number", Microservice.Shared.Enums.FieldType.Int, 2)
                {
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.None)
                },
                new("UPR00112", "GPA", "Grade point average", Microservice.Shared.Enums.FieldType.String),
                new("UPR00112", "GPABASE", "GPA base", Microservice.Shared.Enums.FieldType.String),
                new("UPR00112", "YEARS", "Years", Microservice.Shared.Enums.FieldType.String),
                new("UPR00112", "NOTEINDX", "Note index", Microservice.Shared.Enums.FieldType.Integer)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.None)
                },
                new("", "Note", Microservice.Shared.Enums.FieldType.Note)
                {
                    Script =
                        "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = UPR00112.NOTEINDX),'')",
                    ScriptLanguage = nameof(Microservice.Shared.Enums.ScriptLanguage.Sql)
                },
                new("UPR00112", "CHANGEBY_I", "Change by", Microservice.Shared.Enums.FieldType.String),
                new("UPR00112", "CHANGEDATE_I", "Change date", Microservice.Shared.Enums.FieldType.Date)
            };

            // The list is returned as declared, without checking which columns the database
            // actually holds.
            return new Microservice.Shared.Response.FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
