namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.HumanResources
{
    /// <summary>
    /// Metadata for the applicant education record, held in HR2APP04 beside the applicant table
    /// HR2APP12, one row per applicant and sequence number.
    /// </summary>
    public static class ApplicantEducation
    {
        /// <summary>
        /// This project holds no SmartList field numbers for the applicant education entity, so
        /// every number gives null.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// Like the applicant table, both tables carry the system database name passed by the
        /// caller. The applicant's name comes from HR2APP12 by applicant number.
        /// </summary>
        public static List<Microservice.Shared.Response.TableMetadata> GetTables(string systemDatabase)
        {
            return
            [
                new Microservice.Shared.Response.TableMetadata("HR2APP04")
                {
                    DatabaseName = systemDatabase
                },
                new Microservice.Shared.Response.TableMetadata("HR2APP12", "HR2APP04", Microservice.Shared.Enums.JoinMethod.Left, "APPLICANTNUMBER_I", "APPLICANTNUMBER_I")
                {
                    DatabaseName = systemDatabase
                }
            ];
        }

        /// <summary>
        /// Applicant number and sequence number form the key.
        /// </summary>
        public static Microservice.Shared.Response.FieldMetadataResponse GetFields()
        {
            var fields = new List<Microservice.Shared.Response.FieldMetadata>
            {
                new("HR2APP04", "APPLICANTNUMBER_I", "Applicant number", Microservice.Shared.Enums.FieldType.Integer, 1, true)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.None)
                },
                new("HR2APP12", "FFIRSTNAME_I", "First name", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP12", "LLASTNAME_I", "Last name", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP04", "UNIVERSITY", "School", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP04", "DEGREE", "Degree", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP04", "MAJOR", "Major", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP04", "GRADUATIONYEAR", "Graduation year", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP04", "ISEQUENCENUMBER_I", "Sequence number", Microservice.Shared.Enums.FieldType.Int, 2)
                {
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.None)
                },
                new("HR2APP04", "GPA", "Grade point average", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP04", "GPABASE", "GPA base", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP04", "NOTESINDEX_I", "Note index", Microservice.Shared.Enums.FieldType.Integer)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.None)
                },
                new("", "Note", Microservice.Shared.Enums.FieldType.Note)
                {
                    Script =
                        "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = HR2APP04.NOTESINDEX_I),'')",
                    ScriptLanguage = nameof(Microservice.Shared.Enums.ScriptLanguage.Sql)
                },
                new("HR2APP04", "CHANGEBY_I", "Change by", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP04", "CHANGEDATE_I", "Change date", Microservice.Shared.Enums.FieldType.Date)
            };

            return new Microservice.Shared.Response.FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
