using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService;

 /// <summary>
 /// Connector metadata for the field service technician table SVC00100: the tables it reads, the
 /// fields it exposes and its link to service calls. Every member is static and builds a new list
 /// on each call, so callers may change what they get back without affecting later calls.
 /// </summary>
 public static class FieldServiceTechnician
    {
        /// <summary>
        /// Returns only SVC00100. Every field in GetFields either carries this object type or has a
        /// script that names SVC00100 directly, so renaming the table here means updating both.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            var tableList = new List<TableMetadata>
            {
                new(tableName: "SVC00100")
            };

            return tableList;
        }

        /// <summary>
        /// Links one technician to many service calls. The pair names the key column on each side:
        /// TECHID on the technician and TECHID on the service call. Both entries must stay in step
        /// if either column is renamed.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            var response = new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new(name: "Service calls",
                        relatedListLinkName: "srv-service-call",
                        type: RelationshipType.OneToMany,
                        isPrimary: true,
                        referencingFields: [ "TECHID", "TECHID" ])                    
                }
            };

            return response;
        }

        /// <summary>
        /// Builds the field list for the given product version. The base list is always returned,
        /// and the two later columns are added only when the version passes the check below. The
        /// list order is the order the fields are declared in, with the version-dependent fields
        /// always last.
        /// </summary>
        public static FieldMetadataResponse GetFields(string version)
        {
            // The WORKDYS, WORKSTRT and WORKEND groups use suffixes 1 to 7 for Monday to Sunday,
            // as their display names show. Keep the three groups aligned if any day is added or
            // relabelled. The Note entry has an empty object type because it is computed by its
            // T-SQL script rather than read from a column. Its script refers to SVC00100.NOTEINDX,
            // so the query must expose the table under that exact name. When no SY03900 row has a
            // matching note index, isnull turns the missing result into an empty string instead of
            // null.
            var fieldList = new List<FieldMetadata>
            {
                new(objectType: "SVC00100", 
                    name: "TECHID", 
                    displayName: "Technician ID", 
                    type: FieldType.String, 
                    length: 1, 
                    isPrimary: true),
                new(objectType: "SVC00100", 
                    name: "NAME", 
                    displayName: "Name", 
                    type: FieldType.String, 
                    isRequired: true),
                new(objectType: "SVC00100", 
                    name: "ADDRESS1", 
                    displayName: "Address 1", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "ADDRESS2", 
                    displayName: "Address 2", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "CITY", 
                    displayName: "City", 
                    type: FieldType.String, 
                    isRequired: true),
                new(objectType: "SVC00100", 
                    name: "STATE", 
                    displayName: "State", 
                    type: FieldType.String, 
                    isRequired: true),
                new(objectType: "SVC00100", 
                    name: "ZIPCODE", 
                    displayName: "ZIP code", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "MANAGER", 
                    displayName: "Manager", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "OFFID", 
                    displayName: "Office ID", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "PHONE1", 
                    displayName: "Phone 1", 
                    type: FieldType.Phone, 
                    isRequired: true),
                new(objectType: "SVC00100", 
                    name: "PHONE2", 
                    displayName: "Phone 2", 
                    type: FieldType.Phone),
                new(objectType: "SVC00100", 
                    name: "PAGER1", 
                    displayName: "Pager 1", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "PIN1", 
                    displayName: "PIN 1", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "PAGER2", 
                    displayName: "Pager 2", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "PIN2", 
                    displayName: "PIN 2", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "TECHEMAIL", 
                    displayName: "Email", 
                    type: FieldType.Email, 
                    isRequired: true),
                new(objectType: "SVC00100", 
                    name: "TECHEMAIL2", 
                    displayName: "Email 2", 
                    type: FieldType.Email),
                new(objectType: "SVC00100", 
                    name: "WORKDYS_1", 
                    displayName: "Monday", 
                    type: FieldType.Enum),
                new(objectType: "SVC00100", 
                    name: "WORKDYS_2", 
                    displayName: "Tuesday", 
                    type: FieldType.Enum),
                new(objectType: "SVC00100", 
                    name: "WORKDYS_3", 
                    displayName: "Wednesday", 
                    type: FieldType.Enum),
                new(objectType: "SVC00100", 
                    name: "WORKDYS_4", 
                    displayName: "Thursday", 
                    type: FieldType.Enum),
                new(objectType: "SVC00100", 
                    name: "WORKDYS_5", 
                    displayName: "Friday", 
                    type: FieldType.Enum),
                new(objectType: "SVC00100", 
                    name: "WORKDYS_6", 
                    displayName: "Saturday", 
                    type: FieldType.Enum),
                new(objectType: "SVC00100", 
                    name: "WORKDYS_7", 
                    displayName: "Sunday", 
                    type: FieldType.Enum),
                new(objectType: "SVC00100", 
                    name: "WORKSTRT_1", 
                    displayName: "Monday start time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKSTRT_2", 
                    displayName: "Tuesday start time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKSTRT_3", 
                    displayName: "Wednesday start time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKSTRT_4", 
                    displayName: "Thursday start time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKSTRT_5", 
                    displayName: "Friday start time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKSTRT_6", 
                    displayName: "Saturday start time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKSTRT_7", 
                    displayName: "Sunday start time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKEND_1", 
                    displayName: "Monday end time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKEND_2", 
                    displayName: "Tuesday end time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKEND_3", 
                    displayName: "Wednesday end time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKEND_4", 
                    displayName: "Thursday end time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKEND_5", 
                    displayName: "Friday end time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKEND_6", 
                    displayName: "Saturday end time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "WORKEND_7", 
                    displayName: "Sunday end time", 
                    type: FieldType.Time),
                new(objectType: "SVC00100", 
                    name: "DTEHIRE", 
                    displayName: "Hire date", 
                    type: FieldType.DateTime),
                new(objectType: "SVC00100", 
                    name: "DTETERM", 
                    displayName: "Termination date", 
                    type: FieldType.DateTime),
                new(objectType: "SVC00100", 
                    name: "TECHSTAT", 
                    displayName: "Status", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "LOCNCODE", 
                    displayName: "Good location", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "LOCCODEB", 
                    displayName: "Gbad location", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "NOTEINDX", 
                    displayName: "Note index", 
                    type: FieldType.Numeric)
                {
                    DecimalPlaces = 0, 
                    SummaryMethod = "None"
                },
                new(objectType: "", 
                    name: "Note", 
                    type: FieldType.RTF)
                {
                    Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = SVC00100.NOTEINDX),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                },
                new(objectType: "SVC00100", 
                    name: "PRCLEVEL", 
                    displayName: "Price level", 
                    type: FieldType.String),
                new(objectType: "SVC00100", 
                    name: "ADDRESS3", 
                    displayName: "Address 3", 
                    type: FieldType.String, 
                    isRequired: false),
                new(objectType: "SVC00100", 
                    name: "COUNTRY", 
                    displayName: "Country", 
                    type: FieldType.String, 
                    isRequired: false)
            };

            //Version 9.0.282 or higher
            if (VersionHelper.GreaterThan(version, "9.0.281"))
            {
                // Added only for versions that pass the check. Older databases never see these
                // fields, so nothing can select a column that may not exist there.
                fieldList.Add(new FieldMetadata(objectType: "SVC00100",
                    name: "EMPLOYID",
                    displayName: "Employee ID",
                    type: FieldType.String,
                    isRequired: false));
                fieldList.Add(new FieldMetadata(objectType: "SVC00100",
                    name: "VENDORID",
                    displayName: "Vendor ID",
                    type: FieldType.String,
                    isRequired: false));
            }

            // Wraps the list as built. Fields for later versions follow the base fields.
            var response = new FieldMetadataResponse
            {
                Fields = fieldList
            };

            return response;
        }
    }
