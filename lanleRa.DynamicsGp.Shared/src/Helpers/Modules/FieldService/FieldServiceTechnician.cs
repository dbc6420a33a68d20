/*
 * Describes one technician record to a metadata-driven caller, using three static methods that
 * build fresh objects on every call and keep no state. GetTables names the single source table,
 * SVC00100. GetRelationships links technicians to the "srv-service-call" entity. GetFields lists
 * the table's columns with display names, types and default flags, plus one computed note column.
 * The version string passed to GetFields decides whether the two newest columns are included.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService;

 public static class FieldServiceTechnician
    {
        /// <summary>
        /// Returns a new list on each call, so a caller that adds or removes entries does not
        /// change what later calls see.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            // Every field built in GetFields reads from this one table, except the computed Note
            // field, which has no table and reaches SVC00100 only through its script.
            var tableList = new List<TableMetadata>
            {
                new(table: "SVC00100")
            };

            return tableList;
        }

        /// <summary>
        /// The result holds exactly one relationship. It is one-to-many from technician to service
        /// call and is flagged as the default.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // The fields array gives "TECHID" twice, so the same column name is used on both sides
            // of the pair.
            var response = new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new(name: "Service calls",
                        entity: "srv-service-call",
                        type: RelationshipType.OneToMany,
                        defaultRelationship: true,
                        fields: [ "TECHID", "TECHID" ])                    
                }
            };

            return response;
        }

        /// <summary>
        /// The version argument is used only for the final check, which can append two fields. The
        /// rest of the list does not depend on it. The base list has 48 entries and reaches 50 when
        /// the check passes.
        /// </summary>
        public static FieldMetadataResponse GetFields(string version)
        {
            // Only TECHID carries keyNumber 1, which marks it as the key. Six entries are flagged
            // defaultField true: TECHID, NAME, CITY, STATE, PHONE1 and TECHEMAIL. ADDRESS3,
            // COUNTRY and the two version-gated fields pass false explicitly, and every other
            // field leaves the flag unset. The numeric suffix on the WORKDYS, WORKSTRT and WORKEND
            // columns follows the display names: _1 is Monday and _7 is Sunday. So WORKSTRT_3 is
            // "Wednesday start time" and WORKEND_7 is "Sunday end time". The seven WORKDYS columns
            // are typed Enum, and the start and end columns are typed Time.
            var fieldList = new List<FieldMetadata>
            {
                new(table: "SVC00100", 
                    field: "TECHID", 
                    name: "Technician ID", 
                    type: FieldType.String, 
                    keyNumber: 1, 
                    defaultField: true),
                new(table: "SVC00100", 
                    field: "NAME", 
                    name: "Name", 
                    type: FieldType.String, 
                    defaultField: true),
                new(table: "SVC00100", 
                    field: "ADDRESS1", 
                    name: "Address 1", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "ADDRESS2", 
                    name: "Address 2", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "CITY", 
                    name: "City", 
                    type: FieldType.String, 
                    defaultField: true),
                new(table: "SVC00100", 
                    field: "STATE", 
                    name: "State", 
                    type: FieldType.String, 
                    defaultField: true),
                new(table: "SVC00100", 
                    field: "ZIPCODE", 
                    name: "ZIP code", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "MANAGER", 
                    name: "Manager", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "OFFID", 
                    name: "Office ID", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "PHONE1", 
                    name: "Phone 1", 
                    type: FieldType.Phone, 
                    defaultField: true),
                new(table: "SVC00100", 
                    field: "PHONE2", 
                    name: "Phone 2", 
                    type: FieldType.Phone),
                new(table: "SVC00100", 
                    field: "PAGER1", 
                    name: "Pager 1", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "PIN1", 
                    name: "PIN 1", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "PAGER2", 
                    name: "Pager 2", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "PIN2", 
                    name: "PIN 2", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "TECHEMAIL", 
                    name: "Email", 
                    type: FieldType.Email, 
                    defaultField: true),
                new(table: "SVC00100", 
                    field: "TECHEMAIL2", 
                    name: "Email 2", 
                    type: FieldType.Email),
                new(table: "SVC00100", 
                    field: "WORKDYS_1", 
                    name: "Monday", 
                    type: FieldType.Enum),
                new(table: "SVC00100", 
                    field: "WORKDYS_2", 
                    name: "Tuesday", 
                    type: FieldType.Enum),
                new(table: "SVC00100", 
                    field: "WORKDYS_3", 
                    name: "Wednesday", 
                    type: FieldType.Enum),
                new(table: "SVC00100", 
                    field: "WORKDYS_4", 
                    name: "Thursday", 
                    type: FieldType.Enum),
                new(table: "SVC00100", 
                    field: "WORKDYS_5", 
                    name: "Friday", 
                    type: FieldType.Enum),
                new(table: "SVC00100", 
                    field: "WORKDYS_6", 
                    name: "Saturday", 
                    type: FieldType.Enum),
                new(table: "SVC00100", 
                    field: "WORKDYS_7", 
                    name: "Sunday", 
                    type: FieldType.Enum),
                new(table: "SVC00100", 
                    field: "WORKSTRT_1", 
                    name: "Monday start time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKSTRT_2", 
                    name: "Tuesday start time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKSTRT_3", 
                    name: "Wednesday start time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKSTRT_4", 
                    name: "Thursday start time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKSTRT_5", 
                    name: "Friday start time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKSTRT_6", 
                    name: "Saturday start time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKSTRT_7", 
                    name: "Sunday start time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKEND_1", 
                    name: "Monday end time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKEND_2", 
                    name: "Tuesday end time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKEND_3", 
                    name: "Wednesday end time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKEND_4", 
                    name: "Thursday end time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKEND_5", 
                    name: "Friday end time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKEND_6", 
                    name: "Saturday end time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "WORKEND_7", 
                    name: "Sunday end time", 
                    type: FieldType.Time),
                new(table: "SVC00100", 
                    field: "DTEHIRE", 
                    name: "Hire date", 
                    type: FieldType.DateTime),
                new(table: "SVC00100", 
                    field: "DTETERM", 
                    name: "Termination date", 
                    type: FieldType.DateTime),
                new(table: "SVC00100", 
                    field: "TECHSTAT", 
                    name: "Status", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "LOCNCODE", 
                    name: "Good location", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "LOCCODEB", 
                    name: "Gbad location", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "NOTEINDX", 
                    name: "Note index", 
                    type: FieldType.Numeric)
                {
                    DecimalPlaces = 0, 
                    SummaryMethod = "None"
                },
                new(field: "", 
                    name: "Note", 
                    type: FieldType.RTF)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = SVC00100.NOTEINDX),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                },
                new(table: "SVC00100", 
                    field: "PRCLEVEL", 
                    name: "Price level", 
                    type: FieldType.String),
                new(table: "SVC00100", 
                    field: "ADDRESS3", 
                    name: "Address 3", 
                    type: FieldType.String, 
                    defaultField: false),
                new(table: "SVC00100", 
                    field: "COUNTRY", 
                    name: "Country", 
                    type: FieldType.String, 
                    defaultField: false)
            };

            //Version 9.0.282 or higher
            if (VersionHelper.GreaterThan(version, "9.0.281"))
            {
                // Appended after the whole base list, so when present this field and the next one
                // always sit at the end, after COUNTRY. Any code that relies on field position
                // sees them only for versions that pass the check.
                fieldList.Add(new FieldMetadata(table: "SVC00100",
                    field: "EMPLOYID",
                    name: "Employee ID",
                    type: FieldType.String,
                    defaultField: false));
                // Stays inside the same version block as EMPLOYID, so both fields appear together
                // or neither appears.
                fieldList.Add(new FieldMetadata(table: "SVC00100",
                    field: "VENDORID",
                    name: "Vendor ID",
                    type: FieldType.String,
                    defaultField: false));
            }

            // The list goes into the response as built, with no sorting, so fields keep the order
            // in which they were declared and appended.
            var response = new FieldMetadataResponse
            {
                Fields = fieldList
            };

            // The same version string always yields the same field set. Each call still returns
            // new objects, so they can be changed without affecting later calls.
            return response;
        }
    }
