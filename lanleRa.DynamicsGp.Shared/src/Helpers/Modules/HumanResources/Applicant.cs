/*
 * Describes the applicant table HR2APP12 through three lookups that share no state. GetFieldName
 * turns a numeric field number into a table and column pair. GetTables names the one table and the
 * database it sits in. GetFields lists each column with its label and type, plus an
 * integer-to-label list for coded columns. Each call builds new objects, so the calls can come in
 * any order. Every column GetFieldName can return is also described in GetFields, which adds one
 * computed Note field that has no field number.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.HumanResources
{
    public static class Applicant
    {
        /// <summary>
        /// Each number from 26100 through 26140 maps to a column, and all of them sit in HR2APP12.
        /// For example, 26122 yields (HR2APP12, STATUS0_I), while 26141 or 0 falls to the discard
        /// arm and returns null, so callers must check for null before using the pair.
        /// </summary>
        public static Tuple<string, string>? GetFieldName(int fieldNumber)
        {
            // The arms are not in numeric order, and that is harmless because each constant is
            // matched exactly. A number can appear only once, since a repeated constant arm is
            // rejected as already handled.
            return fieldNumber switch
            {
                26102 => new Tuple<string, string>("HR2APP12", "ADDRESS1"),
                26103 => new Tuple<string, string>("HR2APP12", "ADDRESS2"),
                26109 => new Tuple<string, string>("HR2APP12", "APPLICANTNUMBER_I"),
                26115 => new Tuple<string, string>("HR2APP12", "APPLYDATE_I"),
                26139 => new Tuple<string, string>("HR2APP12", "CHANGEBY_I"),
                26140 => new Tuple<string, string>("HR2APP12", "CHANGEDATE_I"),
                26104 => new Tuple<string, string>("HR2APP12", "CITY"),
                26127 => new Tuple<string, string>("HR2APP12", "COLORCODE_I"),
                26128 => new Tuple<string, string>("HR2APP12", "COLORSTRING_I"),
                26117 => new Tuple<string, string>("HR2APP12", "COMPANYCODE_I"),
                26112 => new Tuple<string, string>("HR2APP12", "COUNTRY"),
                26119 => new Tuple<string, string>("HR2APP12", "DEPARTMENTCODE_I"),
                26130 => new Tuple<string, string>("HR2APP12", "REFERENCESOURCE_I"),
                26136 => new Tuple<string, string>("HR2APP12", "DISABLEDVETERAN"),
                26118 => new Tuple<string, string>("HR2APP12", "DIVISIONCODE_I"),
                26133 => new Tuple<string, string>("HR2APP12", "EEOAGE_I"),
                26132 => new Tuple<string, string>("HR2APP12", "EEOETHNICORIGIN_I"),
                26113 => new Tuple<string, string>("HR2APP12", "EXT_I"),
                26100 => new Tuple<string, string>("HR2APP12", "FFIRSTNAME_I"),
                26131 => new Tuple<string, string>("HR2APP12", "GENDERGB_I"),
                26134 => new Tuple<string, string>("HR2APP12", "HANDICAPPED"),
                26107 => new Tuple<string, string>("HR2APP12", "HOMEPHONE"),
                26114 => new Tuple<string, string>("HR2APP12", "ISEQUENCENUMBER_I"),
                26110 => new Tuple<string, string>("HR2APP12", "SSN_I"),
                26101 => new Tuple<string, string>("HR2APP12", "LLASTNAME_I"),
                26121 => new Tuple<string, string>("HR2APP12", "LOCATNID"),
                26111 => new Tuple<string, string>("HR2APP12", "MIDLNAME"),
                26138 => new Tuple<string, string>("HR2APP12", "NOTESINDEX_I"),
                26120 => new Tuple<string, string>("HR2APP12", "POSITIONCODE_I"),
                26129 => new Tuple<string, string>("HR2APP12", "REFSOURCEDDL_I"),
                26124 => new Tuple<string, string>("HR2APP12", "DSCRIPTN"),
                26123 => new Tuple<string, string>("HR2APP12", "REJECTREASON_I"),
                26125 => new Tuple<string, string>("HR2APP12", "RELOCATION_I"),
                26126 => new Tuple<string, string>("HR2APP12", "REPLYLETTERSENT_I"),
                26116 => new Tuple<string, string>("HR2APP12", "REQUISITIONNUMBER_I"),
                26105 => new Tuple<string, string>("HR2APP12", "STATE"),
                26122 => new Tuple<string, string>("HR2APP12", "STATUS0_I"),
                26135 => new Tuple<string, string>("HR2APP12", "VETERAN"),
                26137 => new Tuple<string, string>("HR2APP12", "VIETNAMVETERAN"),
                26108 => new Tuple<string, string>("HR2APP12", "WORKPHONE"),
                26106 => new Tuple<string, string>("HR2APP12", "ZIPCODE_I"),
                _ => null
            };
        }

        /// <summary>
        /// Returns a one-element list naming HR2APP12. A new list is built on every call, so a
        /// caller may add to it without changing later results.
        /// </summary>
        public static List<Microservice.Shared.Response.TableMetadata> GetTables(string systemDatabase)
        {
            return
            [
                new Microservice.Shared.Response.TableMetadata("HR2APP12")
                {
                    // DatabaseName is copied straight from the argument. An empty or null
                    // systemDatabase is stored as given, since nothing here checks it.
                    DatabaseName = systemDatabase
                }
            ];
        }
        
        /// <summary>
        /// Builds the HR2APP12 column descriptions, each giving table, column, label and FieldType.
        /// SummaryMethod is set with nameof, so it holds the enum member's name as a string such as
        /// "Sum". APPLICANTNUMBER_I and NOTESINDEX_I are Integer fields with DecimalPlaces 0 and
        /// that Sum setting. The Note entry has an empty first argument and no column. Its value
        /// comes from a SQL Script that reads TXTFIELD from SY03900 where NOTEINDX equals
        /// HR2APP12.NOTESINDEX_I, takes the first match and turns a missing note into an empty
        /// string. It only resolves where HR2APP12 is in scope under that name.
        /// </summary>
        public static Microservice.Shared.Response.FieldMetadataResponse GetFields()
        {
            // The first nine entries, the name, address and phone columns, pass a trailing true
            // that later entries omit, and APPLICANTNUMBER_I passes 1 instead. Their effect is set
            // by FieldMetadata. List fields pair each stored integer code with a label: a
            // STATUS0_I value of 3 reads as Rejected, and a REJECTREASON_I value of 6 reads as
            // Other. Codes do not follow label order. EEOAGE_I puts 00 - 17 at code 7, after
            // Unknown at 6, and EEOETHNICORIGIN_I puts code 8 after N/A at 7. Changing an existing
            // code would relabel every stored value that uses it.
            var fields = new List<Microservice.Shared.Response.FieldMetadata>
            {
                new("HR2APP12", "FFIRSTNAME_I", "First name", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP12", "LLASTNAME_I", "Last name", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP12", "ADDRESS1", "Address 1", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP12", "ADDRESS2", "Address 2", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP12", "CITY", "City", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP12", "STATE", "State", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP12", "ZIPCODE_I", "Zip code", Microservice.Shared.Enums.FieldType.String, true),
                new("HR2APP12", "HOMEPHONE", "Home phone", Microservice.Shared.Enums.FieldType.Phone, true),
                new("HR2APP12", "WORKPHONE", "Work phone", Microservice.Shared.Enums.FieldType.Phone, true),
                new("HR2APP12", "APPLICANTNUMBER_I", "Applicant number", Microservice.Shared.Enums.FieldType.Integer, 1)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.Sum)
                },
                new("HR2APP12", "SSN_I", "ISSN", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "MIDLNAME", "Middle name", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "COUNTRY", "Country", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "EXT_I", "Extension", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "ISEQUENCENUMBER_I", "Sequence number", Microservice.Shared.Enums.FieldType.Int),
                new("HR2APP12", "APPLYDATE_I", "Apply date", Microservice.Shared.Enums.FieldType.Date),
                new("HR2APP12", "REQUISITIONNUMBER_I", "Requisition number", Microservice.Shared.Enums.FieldType.Int),
                new("HR2APP12", "COMPANYCODE_I", "Company code", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "DIVISIONCODE_I", "Division code", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "DEPARTMENTCODE_I", "Department code", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "POSITIONCODE_I", "Position code", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "LOCATNID", "Location code", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "DSCRIPTN", "Reject comment", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "RELOCATION_I", "Relocation", Microservice.Shared.Enums.FieldType.Int),
                new("HR2APP12", "REPLYLETTERSENT_I", "Reply letter sent", Microservice.Shared.Enums.FieldType.Bool),
                new("HR2APP12", "COLORCODE_I", "Color code", Microservice.Shared.Enums.FieldType.Int),
                new("HR2APP12", "COLORSTRING_I", "Color string", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "REFERENCESOURCE_I", "Description", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "HANDICAPPED", "Disabled", Microservice.Shared.Enums.FieldType.Bool),
                new("HR2APP12", "VETERAN", "Veteran", Microservice.Shared.Enums.FieldType.Bool),
                new("HR2APP12", "DISABLEDVETERAN", "Special disabled veteran", Microservice.Shared.Enums.FieldType.Bool),
                new("HR2APP12", "VIETNAMVETERAN", "Vietnam era veteran", Microservice.Shared.Enums.FieldType.Bool),
                new("HR2APP12", "NOTESINDEX_I", "Note index", Microservice.Shared.Enums.FieldType.Integer)
                {
                    DecimalPlaces = 0,
                    SummaryMethod = nameof(Microservice.Shared.Enums.SummaryMethod.Sum)
                },
                new("", "Note", Microservice.Shared.Enums.FieldType.Note)
                {
                    Script =
                        "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = HR2APP12.NOTESINDEX_I),'')",
                    ScriptLanguage = nameof(Microservice.Shared.Enums.ScriptLanguage.Sql)
                },
                new("HR2APP12", "CHANGEBY_I", "Change by", Microservice.Shared.Enums.FieldType.String),
                new("HR2APP12", "CHANGEDATE_I", "Change date", Microservice.Shared.Enums.FieldType.Date),
                new("HR2APP12", "STATUS0_I", "Status", Microservice.Shared.Enums.FieldType.List)
                {
                    ListItems =
                    [
                        new Microservice.Shared.Response.FieldListItemMetadata(1, "Active"),
                        new Microservice.Shared.Response.FieldListItemMetadata(2, "Open"),
                        new Microservice.Shared.Response.FieldListItemMetadata(3, "Rejected"),
                        new Microservice.Shared.Response.FieldListItemMetadata(4, "Hired"),
                        new Microservice.Shared.Response.FieldListItemMetadata(5, "Other")
                    ]
                },
                new("HR2APP12", "REJECTREASON_I", "Reject Reason", Microservice.Shared.Enums.FieldType.List)
                {
                    ListItems =
                    [
                        new Microservice.Shared.Response.FieldListItemMetadata(1, "Testing"),
                        new Microservice.Shared.Response.FieldListItemMetadata(2, "Interview"),
                        new Microservice.Shared.Response.FieldListItemMetadata(3, "References"),
                        new Microservice.Shared.Response.FieldListItemMetadata(4, "Experience"),
                        new Microservice.Shared.Response.FieldListItemMetadata(5, "Education"),
                        new Microservice.Shared.Response.FieldListItemMetadata(6, "Other")
                    ]
                },
                new("HR2APP12", "REFSOURCEDDL_I", "Reference source", Microservice.Shared.Enums.FieldType.List)
                {
                    ListItems =
                    [
                        new Microservice.Shared.Response.FieldListItemMetadata(1, "Word of mouth"),
                        new Microservice.Shared.Response.FieldListItemMetadata(2, "Referred to by an employee"),
                        new Microservice.Shared.Response.FieldListItemMetadata(3, "Referred to by an agency"),
                        new Microservice.Shared.Response.FieldListItemMetadata(4, "Newspaper"),
                        new Microservice.Shared.Response.FieldListItemMetadata(5, "Other"),
                        new Microservice.Shared.Response.FieldListItemMetadata(6, "Internet")
                    ]
                },
                new("HR2APP12", "GENDERGB_I", "Gender", Microservice.Shared.Enums.FieldType.List)
                {
                    ListItems =
                    [
                        new Microservice.Shared.Response.FieldListItemMetadata(1, "Male"),
                        new Microservice.Shared.Response.FieldListItemMetadata(2, "Female"),
                        new Microservice.Shared.Response.FieldListItemMetadata(3, "N/A")
                    ]
                },
                new("HR2APP12", "EEOETHNICORIGIN_I", "Ethnic origin", Microservice.Shared.Enums.FieldType.List)
                {
                    ListItems =
                    [
                        new Microservice.Shared.Response.FieldListItemMetadata(1, "White"),
                        new Microservice.Shared.Response.FieldListItemMetadata(2, "American Indian or Alaskan native"),
                        new Microservice.Shared.Response.FieldListItemMetadata(3, "Black or African American"),
                        new Microservice.Shared.Response.FieldListItemMetadata(4, "Asian"),
                        new Microservice.Shared.Response.FieldListItemMetadata(5, "Hispanic or Latino"),
                        new Microservice.Shared.Response.FieldListItemMetadata(6, "Two or more races"),
                        new Microservice.Shared.Response.FieldListItemMetadata(7, "N/A"),
                        new Microservice.Shared.Response.FieldListItemMetadata(8, "Native Hawaiian or Pacific islander")
                    ]
                },
                new("HR2APP12", "EEOAGE_I", "Age", Microservice.Shared.Enums.FieldType.List)
                {
                    ListItems =
                    [
                        new Microservice.Shared.Response.FieldListItemMetadata(1, "18 - 25"),
                        new Microservice.Shared.Response.FieldListItemMetadata(2, "26 - 35"),
                        new Microservice.Shared.Response.FieldListItemMetadata(3, "36 - 45"),
                        new Microservice.Shared.Response.FieldListItemMetadata(4, "46 - 55"),
                        new Microservice.Shared.Response.FieldListItemMetadata(5, "56 +"),
                        new Microservice.Shared.Response.FieldListItemMetadata(6, "Unknown"),
                        new Microservice.Shared.Response.FieldListItemMetadata(7, "00 - 17")
                    ]
                }
            };

            // Wraps the freshly built list as the response's Fields, so a caller that edits the
            // returned fields does not alter the next call's result.
            var response = new Microservice.Shared.Response.FieldMetadataResponse
            {
                Fields = fields
            };
            
            return response;
        }
    }
}
