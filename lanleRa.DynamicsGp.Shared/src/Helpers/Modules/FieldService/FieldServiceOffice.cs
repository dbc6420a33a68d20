/*
 * Describes Field Service office records for reporting: a single table, SVC00902, with no joins,
 * and the columns that can be shown from it. GetTables and GetFields must agree on that table
 * name, because every field and the Note script refer to SVC00902 directly. Unlike the equipment
 * class beside it, this class exposes only these two methods.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService;

public static class FieldServiceOffice
{
    /// <summary>
    /// Returns a new list holding only SVC00902, created with no parent or join, so it is the base
    /// table of every office query.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        var values = new List<TableMetadata>
        {
            new("SVC00902")
        };

        return values;
    }

    /// <summary>
    /// Builds the office column list with captions and types, including phone and email types for
    /// PHONE1 and TECHEMAIL and Time fields for daily hours. The weekday groups run in numeric
    /// suffix order, so WORKDYS_1, WORKSTRT_1 and WORKEND_1 are Monday and suffix 7 is Sunday.
    /// LOCNCODE is captioned Good location and Return_Location_Code Bad location.
    /// </summary>
    public static FieldMetadataResponse GetFields()
    {
        // The Note script looks up the first SY03900 text whose NOTEINDX equals the office row's
        // NOTEINDX and returns an empty string when there is none. NOTEINDX itself shows no
        // decimals and has SummaryMethod set to none. OFFID is the only field given 1 as its fifth
        // argument.
        var fields = new List<FieldMetadata>
        {
            new("SVC00902", "OFFID", "Office ID", FieldType.String, 1),
            new("SVC00902", "OFFNAME", "Office name", FieldType.String),
            new("SVC00902", "ADDRESS1", "Address 1", FieldType.String, false),
            new("SVC00902", "ADDRESS2", "Address 2", FieldType.String, false),
            new("SVC00902", "CITY", "City", FieldType.String),
            new("SVC00902", "STATE", "State", FieldType.String),
            new("SVC00902", "ZIP", "ZIP code", FieldType.String, false),
            new("SVC00902", "COUNTRY", "Country", FieldType.String, false),
            new("SVC00902", "CNTCPRSN", "Contact name", FieldType.String, false),
            new("SVC00902", "PHONE1", "Contact phone", FieldType.Phone),
            new("SVC00902", "FAXNUMBR", "Fax number", FieldType.String, false),
            new("SVC00902", "TECHEMAIL", "Email", FieldType.EmailAddress, false),
            new("SVC00902", "MANAGER", "Manager", FieldType.String, false),
            new("SVC00902", "TIMEZONE", "Time zone", FieldType.String, false),
            new("SVC00902", "LOCNCODE", "Good location", FieldType.String, false),
            new("SVC00902", "LOCCODBK", "Backup office ID", FieldType.String, false),
            new("SVC00902", "WORKDYS_1", "Monday", FieldType.Boolean, false),
            new("SVC00902", "WORKDYS_2", "Tuesday", FieldType.Boolean, false),
            new("SVC00902", "WORKDYS_3", "Wednesday", FieldType.Boolean, false),
            new("SVC00902", "WORKDYS_4", "Thursday", FieldType.Boolean, false),
            new("SVC00902", "WORKDYS_5", "Friday", FieldType.Boolean, false),
            new("SVC00902", "WORKDYS_6", "Saturday", FieldType.Boolean, false),
            new("SVC00902", "WORKDYS_7", "Sunday", FieldType.Boolean, false),
            new("SVC00902", "WORKSTRT_1", "Monday start time", FieldType.Time, false),
            new("SVC00902", "WORKSTRT_2", "Tuesday start time", FieldType.Time, false),
            new("SVC00902", "WORKSTRT_3", "Wednesday start time", FieldType.Time, false),
            new("SVC00902", "WORKSTRT_4", "Thursday start time", FieldType.Time, false),
            new("SVC00902", "WORKSTRT_5", "Friday start time", FieldType.Time, false),
            new("SVC00902", "WORKSTRT_6", "Saturday start time", FieldType.Time, false),
            new("SVC00902", "WORKSTRT_7", "Sunday start time", FieldType.Time, false),
            new("SVC00902", "WORKEND_1", "Monday end time", FieldType.Time, false),
            new("SVC00902", "WORKEND_2", "Tuesday end time", FieldType.Time, false),
            new("SVC00902", "WORKEND_3", "Wednesday end time", FieldType.Time, false),
            new("SVC00902", "WORKEND_4", "Thursday end time", FieldType.Time, false),
            new("SVC00902", "WORKEND_5", "Friday end time", FieldType.Time, false),
            new("SVC00902", "WORKEND_6", "Saturday end time", FieldType.Time, false),
            new("SVC00902", "WORKEND_7", "Sunday end time", FieldType.Time, false),
            new("SVC00902", "Return_Location_Code", "Bad location", FieldType.String, false),
            new("SVC00902", "NOTEINDX", "Note index", FieldType.Numeric, false)
            {
                DecimalPlaces = 0,
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.none)
            },
            new("", "Note", FieldType.Script, false)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = SVC00902.NOTEINDX),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
            },
            new("SVC00902", "ADDRESS3", "Address 3", FieldType.String, false)
        };

        // Each call returns a freshly built response, so caller changes never carry over.
        return new FieldMetadataResponse { Fields = fields };
    }
}
