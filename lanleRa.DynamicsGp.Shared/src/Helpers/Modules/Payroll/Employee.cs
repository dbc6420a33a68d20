/*
 * Describes payroll employees as a reportable entity. UPR00100 gives one row per employee, and
 * UPR00102 is left joined on employee ID and address code, so each row carries the address its
 * code names. GetTables and GetFieldName need no connection. GetFields takes an open DbConnection,
 * builds its full field list, then asks DatabaseHelper for the UPR00100 column names and drops the
 * UPR00100 fields whose column is absent. The address fields and the two scripted fields are kept
 * whatever that lookup returns, and each call builds new lists, so nothing is shared between
 * calls.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Payroll
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using lanleRa.Microservice.Shared.Enums;
    using lanleRa.Microservice.Shared.Response;

    /// <summary>
    /// Metadata for the payroll employee entity: one row per UPR00100 employee, with the address
    /// named by the employee's address code from UPR00102.
    /// </summary>
    public static class Employee
    {
        /// <summary>
        /// This project holds no SmartList field numbers for the employee entity, so every number
        /// gives null.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // The body never reads the argument, so no number, in range or not, raises an error
            // here.
            return null;
        }

        /// <summary>
        /// Each join column pairs the same name on both sides, EMPLOYID to EMPLOYID and ADRSCODE to
        /// ADRSCODE. Because the join is left, an employee whose address code has no UPR00102 row
        /// keeps its UPR00100 columns and shows null in every address field.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // The address joins on both parts of its key, so only the employee's own address code
            // is matched.
            return new List<TableMetadata>
            {
                new TableMetadata("UPR00100"),
                new TableMetadata("UPR00102", "UPR00100", JoinMethod.Left, "EMPLOYID", "EMPLOYID", "ADRSCODE", "ADRSCODE")
            };
        }

        /// <summary>
        /// Some UPR00100 columns were added in later versions, so only the UPR00100 columns present
        /// in the database are offered.
        /// </summary>
        public static FieldMetadataResponse GetFields(DbConnection db)
        {
            // Employee ID alone carries the number 1, and only the first six fields pass true; the
            // rest use the shorter constructor. Coded numbers such as gender, marital status, the
            // accrual methods, HR status, birth day and month, and the account and note indexes
            // get SummaryMethod None. Account number reads the first GL00105 row for the
            // employee's ACTINDX, trims trailing spaces and gives an empty string when no row
            // exists. Note does the same for the SY03900 text found by NOTEINDX. Both scripts name
            // UPR00100 directly.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("UPR00100", "EMPLOYID", "Employee ID", FieldType.Text, 1, true),
                new FieldMetadata("UPR00100", "LASTNAME", "Last name", FieldType.Text, true),
                new FieldMetadata("UPR00100", "FRSTNAME", "First name", FieldType.Text, true),
                new FieldMetadata("UPR00100", "DEPRTMNT", "Department", FieldType.Text, true),
                new FieldMetadata("UPR00100", "JOBTITLE", "Job title", FieldType.Text, true),
                new FieldMetadata("UPR00100", "INACTIVE", "Inactive", FieldType.Boolean, true),
                new FieldMetadata("UPR00100", "MIDLNAME", "Middle name", FieldType.Text),
                new FieldMetadata("UPR00100", "EMPLSUFF", "Employee suffix", FieldType.Text),
                new FieldMetadata("UPR00100", "EMPLCLAS", "Employee class", FieldType.Text),
                new FieldMetadata("UPR00100", "NICKNAME", "Nickname", FieldType.Text),
                new FieldMetadata("UPR00100", "ALTERNATENAME", "Alternate name", FieldType.Text),
                new FieldMetadata("UPR00100", "SOCSCNUM", "Social security number", FieldType.Text),
                new FieldMetadata("UPR00100", "BRTHDATE", "Birth date", FieldType.Date),
                new FieldMetadata("UPR00100", "GENDER", "Gender", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR00100", "ETHNORGN", "Ethnic origin", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR00100", "MARITALSTATUS", "Marital status", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR00100", "DIVISIONCODE_I", "Division code", FieldType.Text),
                new FieldMetadata("UPR00100", "SUPERVISORCODE_I", "Supervisor code", FieldType.Text),
                new FieldMetadata("UPR00100", "LOCATNID", "Location ID", FieldType.Text),
                new FieldMetadata("UPR00100", "EMPLOYMENTTYPE", "Type of employment", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Full-time regular"),
                        new FieldListItemMetadata(2, "Full-time temporary"),
                        new FieldListItemMetadata(3, "Part-time regular"),
                        new FieldListItemMetadata(4, "Part-time temporary"),
                        new FieldListItemMetadata(5, "Intern")
                    }
                },
                new FieldMetadata("UPR00100", "WCACFPAY", "Which cash account for pay", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, "Checkbook"),
                        new FieldListItemMetadata(1, "Employee")
                    }
                },
                new FieldMetadata("UPR00100", "ACTINDX", "Account index", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("", "Account number", FieldType.Text)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = UPR00100.ACTINDX),'')",
                    ScriptLanguage = nameof(ScriptLanguage.SqlServer)
                },
                new FieldMetadata("UPR00100", "WKHRPRYR", "Work hours per year", FieldType.Number),
                new FieldMetadata("UPR00100", "STRTDATE", "Start date", FieldType.Date),
                new FieldMetadata("UPR00100", "DEMPINAC", "Date employee inactivated", FieldType.Date),
                new FieldMetadata("UPR00100", "RSNEMPIN", "Reason employee inactivated", FieldType.Text),
                new FieldMetadata("UPR00100", "LASTDAYWORKED_I", "Last day worked", FieldType.Date),
                new FieldMetadata("UPR00100", "BENADJDATE", "Benefit adjusted date", FieldType.Date),
                new FieldMetadata("UPR00100", "MINETPAY", "Minimum net pay", FieldType.Decimal),
                new FieldMetadata("UPR00100", "SUTASTAT", "SUTA state", FieldType.Text),
                new FieldMetadata("UPR00100", "WRKRCOMP", "Workers compensation code", FieldType.Text),
                new FieldMetadata("UPR00100", "Calc_Min_Wage_Bal", "Calculate minimum wage balance", FieldType.Boolean),
                new FieldMetadata("UPR00100", "ATACRVAC", "Auto accrue vacation", FieldType.Boolean),
                new FieldMetadata("UPR00100", "VACCRAMT", "Vacation accrual amount", FieldType.Number),
                new FieldMetadata("UPR00100", "VACCRMTH", "Vacation accrual method", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR00100", "VACAPRYR", "Vacation hours per year", FieldType.Number),
                new FieldMetadata("UPR00100", "VACAVLBL", "Vacation available", FieldType.Number),
                new FieldMetadata("UPR00100", "WRNVCNFLSBLWZR", "Warn vacation falls below zero", FieldType.Boolean),
                new FieldMetadata("UPR00100", "ATACRSTM", "Auto accrue sick time", FieldType.Boolean),
                new FieldMetadata("UPR00100", "STMACMTH", "Sick time accrual method", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR00100", "SKTMACAM", "Sick time accrual amount", FieldType.Number),
                new FieldMetadata("UPR00100", "SIKTIMAV", "Sick time available", FieldType.Number),
                new FieldMetadata("UPR00100", "SKTMHPYR", "Sick time hours per year", FieldType.Number),
                new FieldMetadata("UPR00100", "WRNSTFLSBLWZR", "Warn sick time falls below zero", FieldType.Boolean),
                new FieldMetadata("UPR00100", "BIRTHDAY", "Birth day", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR00100", "BIRTHMONTH", "Birth month", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR00100", "SPOUSE", "Spouse", FieldType.Text),
                new FieldMetadata("UPR00100", "SPOUSESSN", "Spouse social security number", FieldType.Text),
                new FieldMetadata("UPR00100", "HRSTATUS", "HR status", FieldType.Number) { SummaryMethod = nameof(SummaryMethod.None) },
                new FieldMetadata("UPR00100", "DATEOFLASTREVIEW_I", "Date of last review", FieldType.Date),
                new FieldMetadata("UPR00100", "DATEOFNEXTREVIEW_I", "Date of next review", FieldType.Date),
                new FieldMetadata("UPR00100", "BENEFITEXPIRE_I", "Benefit expire", FieldType.Date),
                new FieldMetadata("UPR00100", "HANDICAPPED", "Handicapped", FieldType.Boolean),
                new FieldMetadata("UPR00100", "VETERAN", "Veteran", FieldType.Boolean),
                new FieldMetadata("UPR00100", "VIETNAMVETERAN", "Vietnam veteran", FieldType.Boolean),
                new FieldMetadata("UPR00100", "DISABLEDVETERAN", "Disabled veteran", FieldType.Boolean),
                new FieldMetadata("UPR00100", "OTHERVET", "Other veterans", FieldType.Boolean),
                new FieldMetadata("UPR00100", "Military_Discharge_Date", "Military discharge date", FieldType.Date),
                new FieldMetadata("UPR00100", "UNIONEMPLOYEE", "Union employee", FieldType.Boolean),
                new FieldMetadata("UPR00100", "UNIONCD", "Union code", FieldType.Text),
                new FieldMetadata("UPR00100", "SMOKER_I", "Smoker", FieldType.Boolean),
                new FieldMetadata("UPR00100", "CITIZEN", "Citizen", FieldType.Boolean),
                new FieldMetadata("UPR00100", "VERIFIED", "Verified", FieldType.Boolean),
                new FieldMetadata("UPR00100", "I9RENEW", "I-9 renew", FieldType.Date),
                new FieldMetadata("UPR00100", "Primary_Pay_Record", "Primary pay record", FieldType.Text),
                new FieldMetadata("UPR00100", "RATECLSS", "Rate class", FieldType.Text),
                new FieldMetadata("UPR00100", "FEDCLSSCD", "Federal classification code", FieldType.Text),
                new FieldMetadata("UPR00100", "STATUSCD", "Status code", FieldType.Text),
                new FieldMetadata("UPR00100", "USERDEF1", "User defined 1", FieldType.Text),
                new FieldMetadata("UPR00100", "USERDEF2", "User defined 2", FieldType.Text),
                new FieldMetadata("UPR00100", "CHANGEBY_I", "Change by", FieldType.Text),
                new FieldMetadata("UPR00100", "CHANGEDATE_I", "Change date", FieldType.Date),
                new FieldMetadata("UPR00100", "NOTEINDX", "Note index", FieldType.Number)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(SummaryMethod.None)
                },
                new FieldMetadata("", "Note", FieldType.Note)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = UPR00100.NOTEINDX),'')",
                    ScriptLanguage = nameof(ScriptLanguage.SqlServer)
                },
                new FieldMetadata("UPR00100", "ADRSCODE", "Address code", FieldType.Text),
                new FieldMetadata("UPR00102", "ADDRESS1", "Address 1", FieldType.Text),
                new FieldMetadata("UPR00102", "ADDRESS2", "Address 2", FieldType.Text),
                new FieldMetadata("UPR00102", "ADDRESS3", "Address 3", FieldType.Text),
                new FieldMetadata("UPR00102", "CITY", "City", FieldType.Text),
                new FieldMetadata("UPR00102", "STATE", "State", FieldType.Text),
                new FieldMetadata("UPR00102", "ZIPCODE", "Zip code", FieldType.Text),
                new FieldMetadata("UPR00102", "COUNTY", "County", FieldType.Text),
                new FieldMetadata("UPR00102", "COUNTRY", "Country", FieldType.Text),
                new FieldMetadata("UPR00102", "PHONE1", "Phone 1", FieldType.Phone),
                new FieldMetadata("UPR00102", "PHONE2", "Phone 2", FieldType.Phone),
                new FieldMetadata("UPR00102", "PHONE3", "Phone 3", FieldType.Phone),
                new FieldMetadata("UPR00102", "FAX", "Fax", FieldType.Phone)
            };

            // An empty column list means the lookup failed; every field is then kept.
            var columns = DatabaseHelper.GetTableFieldNames(db, "UPR00100");
            // The filter runs only when the lookup returned columns. For example, on a database
            // whose UPR00100 has no ALTERNATENAME column, that one field is dropped and every
            // other field stays.
            if (columns.Count > 0)
            {
                // Only entries whose TableName is UPR00100 are tested, each by checking its Field
                // against the returned names. The UPR00102 address fields and the Account number
                // and Note fields, whose table name is empty, are never removed here.
                fields.RemoveAll(field => field.TableName == "UPR00100" && !columns.Contains(field.Field));
            }

            // The response keeps the declared order, less any fields removed above.
            return new FieldMetadataResponse { Fields = fields };
        }
    }
}
