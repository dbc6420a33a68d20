/*
 * Describes the service type table to the metadata layer through three static methods that share
 * no state, so they can be called in any order and each call builds fresh objects. GetTables names
 * the single source table. GetFields mixes stored columns with T-SQL expressions that the query
 * layer evaluates per row. Some expressions turn packed duration text into minutes. Others resolve
 * general ledger account indexes to account numbers through subqueries. A version check appends
 * two more stored columns at the end. GetRelationships declares the one-to-many link from a
 * service type to its service calls.
 */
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
            // A new list is created on every call, so a caller that adds or removes entries
            // changes only its own copy and never what the next caller receives. Only the table
            // name is passed, so this entry says nothing about fields or keys; those come solely
            // from GetFields.
            var tableList = new List<TableMetadata>
            {
                new(table: "SVC00920")
            };

            // The list holds exactly one entry. GL00105 is not listed here even though the account
            // number fields read from it, because it is reached only through subqueries inside
            // those scripts. A query built from this table list therefore needs no join to GL00105
            // for those values to appear.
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
                new(table: "SVC00920",
                    field: "SRVTYPE", 
                    name: "Service type", 
                    type: FieldType.String, 
                    keyNumber: 1, 
                    defaultField: true),
                new(table: "SVC00920", 
                    field: "DSCRIPTN", 
                    name: "Description", 
                    type: FieldType.String, 
                    defaultField: true),
                new(table: "SVC00920", 
                    field: "LABITMST", 
                    name: "Standard labor item", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "LABITMOV", 
                    name: "Overtime labor item", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "LABITMDB", 
                    name: "Double time labor item", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "Hotline_Labor_Item", 
                    name: "Hotline labor item", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "Travel_Labor_Item", 
                    name: "Travel labor item", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "TECHID", 
                    name: "Default technician ID", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "PMFLAG", 
                    name: "Preventative maintenance", 
                    type: FieldType.Enum),
                new(table: "SVC00920", 
                    field: "CONTFLAG", 
                    name: "Contract", 
                    type: FieldType.Enum),
                new(table: "SVC00920", 
                    field: "SVC_Service_Batch_ID", 
                    name: "Batch ID", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "SVC_Service_Document_ID", 
                    name: "Document ID", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "SVC_Sales_Only", 
                    name: "Sales only", 
                    type: FieldType.Enum),
                new(table: "SVC00920", 
                    field: "SVC_S_Credit_Batch_ID", 
                    name: "Credit batch ID", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "SVC_S_Credit_Document_ID",
                    name: "Credit document ID", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "SVC_Zero_Batch_ID", 
                    name: "Zero batch ID", 
                    type: FieldType.String),
                new(table: "SVC00920", 
                    field: "SVC_Zero_Document_ID", 
                    name: "Zero document ID", 
                    type: FieldType.String),
                new (field: "",
                    name: "Minimum labor",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Minimum_Labor, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Minimum_Labor, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(), 
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (field: "",
                    name: "Minimum travel",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Minimum_Travel, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Minimum_Travel, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (field: "",
                    name: "Minimum hotline",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Minimum_Hotline, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Minimum_Hotline, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (field: "",
                    name: "Rounded labor",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Rounded_Labor, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Rounded_Labor, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (field: "",
                    name: "Rounded travel",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Rounded_Travel, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Rounded_Travel, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new (field: "",
                    name: "Rounded hotline",
                    type: FieldType.Timespan)
                {
                    Script = "cast(substring(SVC00920.SVC_Rounded_Hotline, 0, 4) as int) * 60 + cast(substring(SVC00920.SVC_Rounded_Hotline, 4, 2) as int)",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString(),
                    BaseTimespanUnit = TimeSpanUnit.Minutes.ToString(),
                    DisplayTimespanUnit = TimeSpanUnit.HoursMinutes.ToString(),
                    SummaryMethod = SummaryMethod.None.ToString()
                },
                new(table: "SVC00920", 
                    field: "SVC_Sales_Index_Part", 
                    name: "Part sales account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (field: "",
                    name: "Part sales account number",
                    type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_Sales_Index_Part),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(table: "SVC00920",
                    field: "SVC_Sales_Index_Labor", 
                    name: "Labor sales account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (field: "",
                     name: "Labor sales account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_Sales_Index_Labor),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(table: "SVC00920",
                    field: "SVC_Sales_Index_Misc",
                    name: "Miscellaneous sales account index",
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (field: "",
                     name: "Miscellaneous sales account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_Sales_Index_Misc),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(table: "SVC00920", 
                    field: "SVC_Sales_Index_Expense",
                    name: "Expense sales account index",
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (field: "",
                     name: "Expense sales account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_Sales_Index_Expense),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(table: "SVC00920", 
                    field: "SVC_COGS_Index_Part",
                    name: "Part COGS account index",
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (field: "",
                     name: "Part COGS account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_COGS_Index_Part),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(table: "SVC00920", 
                    field: "SVC_COGS_Index_Labor", 
                    name: "Labor COGS account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (field: "",
                     name: "Labor COGS account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_COGS_Index_Labor),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(table: "SVC00920", 
                    field: "SVC_COGS_Index_Misc",
                    name: "Miscellaneous COGS account index",
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (field: "",
                     name: "Miscellaneous COGS account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_COGS_Index_Misc),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(table: "SVC00920", 
                    field: "SVC_COGS_Index_Expense", 
                    name: "Expense COGS account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (field: "",
                     name: "Expense COGS account number",
                     type: FieldType.String)
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = SVC00920.SVC_COGS_Index_Expense),'')",
                    ScriptLanguage = ScriptLanguage.T_SQL.ToString()
                }, 
                new(table: "SVC00920", 
                    field: "SVC_Sales_Return_Index", 
                    name: "Sales returns account index", 
                    type: FieldType.ForeignKey)
                {
                    SummaryMethod = "None"
                },
                new (field: "",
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
                fieldList.Add(new FieldMetadata(table: "SVC00920",
                    field: "svcPayableBatchID", 
                    name: "Payables batch ID", 
                    type: FieldType.String, 
                    defaultField: false));
                // When the gate passes, the list grows from 41 entries to 43. The 41 are 17 stored
                // columns, 6 duration expressions and 9 index and account number pairs. Payables
                // batch ID always comes before Subcontractor, and both sit after the last account
                // pair. Both set defaultField to false, so they are offered but not preselected.
                // Subcontractor is typed as Enum, like PMFLAG, CONTFLAG and SVC_Sales_Only, rather
                // than as a string.
                fieldList.Add(new FieldMetadata(table: "SVC00920",
                    field: "svcSubcontractor", 
                    name: "Subcontractor", 
                    type: FieldType.Enum, 
                    defaultField: false));
            }

            // Wraps the list as built. Fields for later versions come after all base and computed
            // fields.
            var response = new FieldMetadataResponse
            {
                Fields = fieldList
            };

            // SRVTYPE is the first entry and the only one given keyNumber 1, so it is the sole key
            // for this entity. SRVTYPE and DSCRIPTN are the only entries that pass defaultField
            // true. Reordering the list changes the order callers see, but it does not change
            // which field is the key or which fields are defaults.
            return response;
        }
        
        /// <summary>
        /// Links one service type to many service calls through SRVTYPE on both sides. The pair
        /// lists the service type column first and the service call column second.
        /// </summary>
        public static RelationshipMetadataResponse GetRelationships()
        {
            // The entity string and the name match the values FieldServiceTechnician uses for its
            // own link. Both modules therefore point at the same service call entity, and renaming
            // it in one file alone would split them. Marking the link as the default relationship
            // follows the technician module too. The TECHID column in this table is exposed only
            // as a plain field and takes no part in this link.
            var response = new RelationshipMetadataResponse
            {
                Relationships = new List<RelationshipMetadata>
                {
                    new(name: "Service calls",
                        entity: "srv-service-call",
                        type: RelationshipType.OneToMany,
                        defaultRelationship: true,
                        fields: [ "SRVTYPE", "SRVTYPE" ])
                }
            };

            // Each call returns a new response holding exactly one OneToMany relationship.
            // Appending another link means adding a second entry to this list without changing the
            // first. For example, a service type whose SRVTYPE is X is tied to every service call
            // whose SRVTYPE is also X.
            return response;
        }
    }
