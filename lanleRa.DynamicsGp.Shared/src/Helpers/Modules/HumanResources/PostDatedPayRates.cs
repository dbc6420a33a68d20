namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.HumanResources
{
    /// <summary>
    /// Metadata for post-dated pay rates, held in UPR00402: a new rate for an employee's pay code
    /// that takes effect on a given date.
    /// </summary>
    public static class PostDatedPayRates
    {
        /// <summary>
        /// This project holds no SmartList field numbers for the post-dated pay rate entity, so
        /// every number gives null.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// The employee's name comes from UPR00100 by employee ID.
        /// </summary>
        public static List<Microservice.Shared.Response.TableMetadata> GetTables()
        {
            return
            [
                new Microservice.Shared.Response.TableMetadata("UPR00402"),
                new Microservice.Shared.Response.TableMetadata("UPR00100", "UPR00402", Microservice.Shared.Enums.JoinMethod.Left, "EMPLOYID", "EMPLOYID")
            ];
        }

        /// <summary>
        /// Employee ID, pay code and effective date form the key.
        /// </summary>
        public static Microservice.Shared.Response.FieldMetadataResponse GetFields()
        {
            var fields = new List<Microservice.Shared.Response.FieldMetadata>
            {
                new("UPR00402", "EMPLOYID", "Employee ID", Microservice.Shared.Enums.FieldType.String, 1, true),
                new("UPR00100", "FRSTNAME", "First name", Microservice.Shared.Enums.FieldType.String, true),
                new("UPR00100", "LASTNAME", "Last name", Microservice.Shared.Enums.FieldType.String, true),
                new("UPR00402", "PAYRCORD", "Pay code", Microservice.Shared.Enums.FieldType.String, 2, true),
                new("UPR00402", "Effective_Date", "Effective date", Microservice.Shared.Enums.FieldType.Date, 3, true),
                new("UPR00402", "PAYRTAMT", "Pay rate", Microservice.Shared.Enums.FieldType.Currency, true),
                new("UPR00402", "CHANGEREASON_I", "Reason for change", Microservice.Shared.Enums.FieldType.String, true)
            };

            return new Microservice.Shared.Response.FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
