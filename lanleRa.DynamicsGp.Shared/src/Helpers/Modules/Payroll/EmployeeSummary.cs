namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Payroll
{
    using System;
    using System.Collections.Generic;
    using lanleRa.Microservice.Shared.Enums;
    using lanleRa.Microservice.Shared.Response;

    /// <summary>
    /// Metadata for the employee summary entity: one row per employee and year from UPR00900, which
    /// holds each amount once per month in columns suffixed _1 to _12.
    /// </summary>
    public static class EmployeeSummary
    {
        /// <summary>
        /// This project holds no SmartList field numbers for the employee summary entity, so every
        /// number gives null.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        public static List<TableMetadata> GetTables()
        {
            return new List<TableMetadata>
            {
                new TableMetadata("UPR00900"),
                new TableMetadata("UPR00100", "UPR00900", JoinMethod.Left, "EMPLOYID", "EMPLOYID")
            };
        }

        /// <summary>
        /// Employee ID and year form the key. The monthly columns are listed per amount, month 1 to
        /// 12 in order.
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("UPR00900", "EMPLOYID", "Employee ID", FieldType.Text, 1, true),
                new FieldMetadata("UPR00100", "LASTNAME", "Last name", FieldType.Text, true),
                new FieldMetadata("UPR00100", "FRSTNAME", "First name", FieldType.Text, true),
                new FieldMetadata("UPR00900", "YEAR1", "Year", FieldType.Number, 2, true) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR00900", "LPCHKNUM", "Last check number", FieldType.Text, true),
                new FieldMetadata("UPR00900", "LSTPCKDT", "Last check date", FieldType.Date, true),
                new FieldMetadata("UPR00900", "LPCHKAMT", "Last check amount", FieldType.Currency, true)
            };

            var amounts = new List<Tuple<string, string>>
            {
                new Tuple<string, string>("GROSWAGS", "Gross wages"),
                new Tuple<string, string>("NETWAGES", "Net wages"),
                new Tuple<string, string>("Federal_Wages", "Federal wages"),
                new Tuple<string, string>("FDWTHLDG", "Federal withholding"),
                new Tuple<string, string>("FICASSWG", "FICA Social Security wages"),
                new Tuple<string, string>("FICASSWH", "FICA Social Security withholding"),
                new Tuple<string, string>("FICAMWGS", "FICA Medicare wages"),
                new Tuple<string, string>("FICAMWDG", "FICA Medicare withholding"),
                new Tuple<string, string>("SUTAWAGS", "SUTA wages"),
                new Tuple<string, string>("FUTAWAGS", "FUTA wages")
            };

            foreach (var amount in amounts)
            {
                for (var month = 1; month <= 12; month++)
                {
                    fields.Add(new FieldMetadata("UPR00900", $"{amount.Item1}_{month}", $"{amount.Item2} month {month}", FieldType.Currency));
                }
            }

            return new FieldMetadataResponse { Fields = fields };
        }
    }
}
