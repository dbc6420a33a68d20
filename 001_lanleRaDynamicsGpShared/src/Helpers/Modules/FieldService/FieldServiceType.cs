using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService;

/// <summary>
/// Connector metadata for the service type table SVC00920: its table, its fields (including
/// computed durations and general ledger account numbers) and its link to service calls.
/// </summary>
public static class FieldServiceType
    {
        /// <summary>
        /// Returns only SVC00920. Every computed field in GetFields refers to SVC00920 by name
        /// inside its script, so this name and those scripts must change together.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            var tableList = new List<TableMetadata>
            {
                new(tableName: "SVC00920")
            };

            return tableList;
        }

        /// <summary>
        /// Builds the service type field list for the given version. Entries with an empty object
        /// type are T-SQL computed values. Each stored account index column is followed by a
        /// computed account number that looks up the same index in GL00105. Each entry uses rtrim,
        /// and isnull returns an empty string when no account row matches, so an unset index shows
        /// as blank text rather than null.
        /// </summary>
        public static FieldMetadataResponse GetFields(string version)
        {
            // The six duration scripts share one pattern. SQL Server's SUBSTRING with start 0
            // returns only the first three characters, which are read as hours, and characters 4
            // and 5 are read as minutes. The result is a total in minutes, which matches
            // BaseTimespanUnit. For example, a stored value of 00130 becomes 1 * 60 + 30 = 90
            // minutes, displayed as hours and minutes. Each script must keep start 0 with length
            // 4, paired with start 4 with length 2. Changing either offset shifts digits between
            // hours and minutes. The account index fields set SummaryMethod to None because they
            // are identifiers and must not be summed.
            var fieldList = new List<FieldMetadata>
            {
                new(objectType: "SVC00920",
                    name: "SRVTYPE", 
                    displayName: "Service type", 
                    type: FieldType.String, 
                    length: 1, 
                    isPrimary: true),
                new(objectType: "SVC00920", 
                    name: "DSCRIPTN", 
                    displayName: "Description", 
                    type: FieldType.String, 
                    isRequired: true),
                new(objectType: "SVC00920", 
                    name: "LABITMST", 
                    displayName: "Standard labor item", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "LABITMOV", 
                    displayName: "Overtime labor item", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "LABITMDB", 
                    displayName: "Double time labor item", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "Hotline_Labor_Item", 
                    displayName: "Hotline labor item", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "Travel_Labor_Item", 
                    displayName: "Travel labor item", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "TECHID", 
                    displayName: "Default technician ID", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "PMFLAG", 
                    displayName: "Preventative maintenance", 
                    type: FieldType.Enum),
                new(objectType: "SVC00920", 
                    name: "CONTFLAG", 
                    displayName: "Contract", 
                    type: FieldType.Enum),
                new(objectType: "SVC00920", 
                    name: "SVC_Service_Batch_ID", 
                    displayName: "Batch ID", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "SVC_Service_Document_ID", 
                    displayName: "Document ID", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "SVC_Sales_Only", 
                    displayName: "Sales only", 
                    type: FieldType.Enum),
                new(objectType: "SVC00920", 
                    name: "SVC_S_Credit_Batch_ID", 
                    displayName: "Credit batch ID", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "SVC_S_Credit_Document_ID",
                    displayName: "Credit document ID", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "SVC_Zero_Batch_ID", 
                    displayName: "Zero batch ID", 
                    type: FieldType.String),
                new(objectType: "SVC00920", 
                    name: "SVC_Zero_Document_ID", 
                    displayName: "Zero document ID", 
                    type: FieldType.String),
                new (objectType: "",
                    name: "Minimum labor",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Minimum_Labor, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Minimum_Labor, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(), 
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (objectType: "",
                    name: "Minimum travel",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Minimum_Travel, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Minimum_Travel, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (objectType: "",
                    name: "Minimum hotline",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Minimum_Hotline, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Minimum_Hotline, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (objectType: "",
                    name: "Rounded labor",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Rounded_Labor, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Rounded_Labor, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (objectType: "",
                    name: "Rounded travel",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Rounded_Travel, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Rounded_Travel, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (objectType: "",
                    name: "Rounded hotline",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Rounded_Hotline, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Rounded_Hotline, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new(objectType: "SVC00920", 
                    name: "SVC_Sales_Index_Part", 
                    displayName: "Part sales account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (objectType: "",
                    name: "Part sales account number",
                    type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_Sales_Index_Part),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(objectType: "SVC00920",
                    name: "SVC_Sales_Index_Labor", 
                    displayName: "Labor sales account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (objectType: "",
                     name: "Labor sales account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_Sales_Index_Labor),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(objectType: "SVC00920",
                    name: "SVC_Sales_Index_Misc",
                    displayName: "Miscellaneous sales account index",
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (objectType: "",
                     name: "Miscellaneous sales account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_Sales_Index_Misc),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(objectType: "SVC00920", 
                    name: "SVC_Sales_Index_Expense",
                    displayName: "Expense sales account index",
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (objectType: "",
                     name: "Expense sales account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_Sales_Index_Expense),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(objectType: "SVC00920", 
                    name: "SVC_COGS_Index_Part",
                    displayName: "Part COGS account index",
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (objectType: "",
                     name: "Part COGS account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_COGS_Index_Part),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(objectType: "SVC00920", 
                    name: "SVC_COGS_Index_Labor", 
                    displayName: "Labor COGS account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (objectType: "",
                     name: "Labor COGS account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_COGS_Index_Labor),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(objectType: "SVC00920", 
                    name: "SVC_COGS_Index_Misc",
                    displayName: "Miscellaneous COGS account index",
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (objectType: "",
                     name: "Miscellaneous COGS account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_COGS_Index_Misc),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(objectType: "SVC00920", 
                    name: "SVC_COGS_Index_Expense", 
                    displayName: "Expense COGS account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (objectType: "",
                     name: "Expense COGS account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_COGS_Index_Expense),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(objectType: "SVC00920", 
                    name: "SVC_Sales_Return_Index", 
                    displayName: "Sales returns account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (objectType: "",
                     name: "Sales returns account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_Sales_Return_Index),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }
            };

            //Version 9.0.282 or higher
            if (VersionHelper.GreaterThan(version, "9.0.281"))
            {
                // Payables batch and subcontractor columns are added only for versions that pass
                // the check, so older databases are never queried for them.
                fieldList.Add(new FieldMetadata(objectType: "SVC00920",
                    name: "svcPayableBatchID", 
                    displayName: "Payables batch ID", 
                    type: FieldType.String, 
                    isRequired: false));
                fieldList.Add(new FieldMetadata(objectType: "SVC00920",
                    name: "svcSubcontractor", 
                    displayName: "Subcontractor", 
                    type: FieldType.Enum, 
                    isRequired: false));
            }

            // Wraps the list as built. Fields for later versions come after all base and computed
            // fields.
            var response = new FieldMetadataResponse
            {
                Fields = fieldList
            };

            return response;
        }
        
        /// <summary>
        /// Links one service type to many service calls through SRVTYPE on both sides. The pair
        /// lists the service type column first and the service call column second.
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
                        referencingFields: [ "SRVTYPE", "SRVTYPE" ])
                }
            };

            return response;
        }
    }
