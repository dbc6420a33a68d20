using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lanleRa.DynamicsSL.Shared.Helpers;

/// <summary>
/// Helpers for getting Dynamics SL metadata.
/// </summary>
public static class MetadataHelper
{
    ///<summary>
    /// All tables that have entity metadata defined in JSON.
    ///</summary>
    private static readonly List<string> DefinedEntities =
    [
        "QQ_Account",
        "QQ_accthist",
        "QQ_Customer",
        "QQ_vendor",
        "QQ_acctsub",
        "QQ_allocgrp",
        "QQ_ap_balances",
        "QQ_ap_ppapplic",
        "QQ_apdoc",
        "QQ_apdoc_recur",
        "QQ_apdoc_reg",
        "QQ_aphist",
        "QQ_aptran",
        "QQ_ar_balances",
        "QQ_ar_invc_prev",
        "QQ_ardoc",
        "QQ_ardoc_recur",
        "QQ_ardoc_reg",
        "QQ_arhist",
        "QQ_artran",
        "QQ_batch",
        "QQ_bomdoc",
        "QQ_brheader",
        "QQ_cashsumd",
        "QQ_catran",
        "QQ_company",
        "QQ_curyacct",
        "QQ_curyrate",
        "QQ_earnded_d",
        "QQ_earnded_e",
        "QQ_employee",
        "QQ_gltran",
        "QQ_intran",
        "QQ_intran_aj",
        "QQ_intran_as",
        "QQ_intran_ii",
        "QQ_intran_rc",
        "QQ_intran_tr",
        "QQ_inventory",
        "QQ_invprojalloc",
        "QQ_iraddonhand",
        "QQ_iritemusage",
        "QQ_irplanord",
        "QQ_itemcost",
        "QQ_itemhist",
        "QQ_itemsite",
        "QQ_location",
        "QQ_pjacct",
        "QQ_pjcont",
        "QQ_pjcoproj",
        "QQ_pjcosubd",
        "QQ_pjemploy",
        "QQ_pjexpaud",
        "QQ_pjexpdet",
        "QQ_pjinvdet",
        "QQ_pjinvhdr",
        "QQ_pjlabaud",
        "QQ_pjlabdet",
        "QQ_pjpent",
        "QQ_pjpentem",
        "QQ_pjproj",
        "QQ_pjprojem",
        "QQ_pjptdrol",
        "QQ_pjptdsum",
        "QQ_pjrevcat",
        "QQ_pjsubdet",
        "QQ_pjtran",
        "QQ_poaddress",
        "QQ_poreceipt",
        "QQ_potran",
        "QQ_PRDoc",
        "QQ_prtran",
        "QQ_prtran_ded",
        "QQ_prtran_earn",
        "QQ_purchord",
        "QQ_purorddet",
        "QQ_RQITEMREQDET",
        "QQ_RQITEMREQHDR",
        "QQ_rqitemreqhist",
        "QQ_rqreqdet",
        "QQ_rqreqhdr",
        "QQ_rqreqhist",
        "QQ_slsperhist",
        "QQ_smconequipment",
        "QQ_smConHistory",
        "QQ_smconpricing",
        "QQ_smcontract",
        "QQ_smcontractbill",
        "QQ_smcontractrev",
        "QQ_smemp",
        "QQ_smeqhistory",
        "QQ_smflatrate",
        "QQ_sminvdetail",
        "QQ_smpmmschedule",
        "QQ_SmServCall",
        "QQ_smservdetail",
        "QQ_SmServHistory",
        "QQ_soaddress",
        "QQ_soheader",
        "QQ_soline",
        "QQ_sosched",
        "QQ_soshipheader",
        "QQ_soshipline",
        "QQ_subaccount",
        "QQ_woheader",
        "QQ_womatlreq"
    ];

    /// <summary>
    /// Check if a request is valid. 
    /// </summary>
    /// <param name="request">The request provided.</param>
    /// <param name="message">An error message to return if the request is invalid.</param>
    /// <returns>True if request is valid, otherwise false.</returns>
    public static bool ValidateRequest(MetadataRequest request, out string? message)
    {
        message = null;
        return true;
    }

    /// <summary>
    /// Get metadata.
    /// </summary>
    /// <param name="directory">The directory containing the JSON metadata.</param>
    /// <param name="request">The metadata request.</param>
    /// <returns>The metadata response.</returns>
    public static async Task<object?> GetMetadata(string directory, MetadataRequest request)
    {
        // IncludeSystemDatabase defaults to false when it is not given. Any type not listed here
        // gives an ErrorResponse instead of throwing.
        return request.Type switch
        {
            MetadataType.Connector => GetConnectorMetadata(),
            MetadataType.Entity => GetEntityMetadata(request.Service, request.Credentials, request.Entity),
            MetadataType.Company => GetCompanyMetadata(request.Service, request.Credentials, request.IncludeSystemDatabase ?? false),
            MetadataType.Field => await GetFieldMetadata(request.Service, request.Credentials, request.Entity,
                request.Company, request.RemoveEmptyStrings, request.RemoveEmptyDates, request.RemoveEmptyNumbers,
                directory),
            MetadataType.Relationship => GetRelationshipMetadata(request.Entity),
            MetadataType.Favorite => GetFavoriteMetadata(request.Entity),
            MetadataType.Table => GetTableMetadata(request.Service, request.Credentials, request.Company,
                request.RemoveEmpty, request.IncludeViews),
            MetadataType.View => GetViewMetadata(request.Service, request.Credentials, request.Company,
                request.RemoveEmpty),
            MetadataType.FiscalPeriod => GetFiscalPeriodMetadata(request.Service, request.Credentials,
                request.Company),
            _ => new ErrorResponse()
            {
                Error = "Unsupported metadata type",
                ErrorDescription = $"Metadata type '{request.Type}' is not supported."
            }
        };
    }

    /// <summary>
    /// Get connector metadata.
    /// </summary>
    /// <returns>Connector metadata.</returns>
    private static ConnectorMetadataResponse GetConnectorMetadata()
    {
        return new ConnectorMetadataResponse()
        {
            Name = "Dynamics SL",
            HasCompanies = true,
            CompanyPrompt = "Company",
            CompanyPlural = "Companies"
        };
    }

    /// <summary>
    /// Get entity metadata.
    /// </summary>
    /// <param name="service">The application service credentials, with keys for the server, database, and username.</param>
    /// <param name="credentials">The user credentials for logging into the connected service.</param>
    /// <param name="entity">The entity name to fetch metadata for.</param>
    /// <returns>The entity metadata.</returns>
    private static EntityMetadataResponse GetEntityMetadata(Dictionary<string, string> service, Dictionary<string, string> credentials, string? entity)
    {
        var entities = new List<EntityMetadata>();

        //Connect the to database
        var connection = DatabaseHelper.GetSqlConnection(null, service, credentials);

        //Define the SQL to get all requested entities
        var systemDatabase = QuoteDatabaseName(service["Database"]);
        // QVCatalog and Modules are always read from the system database named in the service
        // settings. The left join keeps views that have no module, and those are given the module
        // "System".
        var sql = "select QVCatalog.QueryViewName, QVCatalog.ViewDescription, QVCatalog.CreatedBy, QVCatalog.SystemDatabase, Modules.ModuleName from " + systemDatabase + "..QVCatalog left join " + systemDatabase + "..Modules on QVCatalog.Module = Modules.ModuleCode";
        if (!string.IsNullOrWhiteSpace(entity))
        {
            // Single quotes are doubled so that the entity name stays inside the SQL string
            // literal.
            sql += " where QVCatalog.QueryViewName = '" + entity.Replace("'", "''") + "'";
        }

        //Execute the SQL
        var ds = DatabaseHelper.GetDataSet(connection, sql);
        if (ds != null && ds.Tables.Count > 0)
        {
            foreach (var row in ds.Tables[0].Rows.Cast<System.Data.DataRow>())
            {
                var rowEntity = GetEntityMetadata(row, service["Database"]);
                if (rowEntity != null)
                {
                    entities.Add(rowEntity);
                }
            }
        }

        var response = new EntityMetadataResponse()
        {
            Entities = entities
        };
        return response;
    }

    /// <summary>
    /// Get QQ_ entity metadata.
    /// </summary>
    /// <param name="row">The current entity row, as a data row.</param>
    /// <param name="database">The database for Dynamics.</param>
    /// <returns>The current entity metadata.</returns>
    private static EntityMetadata? GetEntityMetadata(System.Data.DataRow row, string database)
    {
        // Catalog rows flagged as belonging to the system database are left out of the entity
        // list. A DBNull in SystemDatabase would make Convert.ToInt32 throw.
        var isSystemDatabase = Convert.ToInt32(row["SystemDatabase"]) == 1;
        if (isSystemDatabase)
        {
            return null;
        }

        var name = row["QueryViewName"]?.ToString()?.Trim() ?? "";
        var caption = row["ViewDescription"]?.ToString()?.Trim() ?? "";

        var module = row["ModuleName"]?.ToString()?.Trim() ?? "";
        if (string.IsNullOrWhiteSpace(module))
        {
            module = "System";
        }

        // An entity is flagged as custom only when CreatedBy is exactly "[DynamicsSL]" after
        // trimming.
        var custom = row["CreatedBy"]?.ToString()?.Trim() == "[DynamicsSL]";

        return new EntityMetadata(name, caption, module, custom, false);
    }


    /// <summary>
    /// Get company metadata.
    /// </summary>
    /// <param name="service">The application service credentials, with keys for the server, database, and username.</param>
    /// <param name="credentials">The user credentials for logging into the connected service.</param>
    /// <param name="includeSystemDatabase">Whether to include the system database in the response.</param>
    /// <returns>The company metadata.</returns>
    private static CompanyMetadataResponse GetCompanyMetadata(Dictionary<string, string> service, Dictionary<string, string> credentials, bool includeSystemDatabase)
    {
        var companies = new CompanyMetadataResponse()
        {
            Companies = new List<CompanyMetadata>()
        };

        //Get companies
        var connection = DatabaseHelper.GetSqlConnection(null, service, credentials);
        var sql = "select CpnyID, DatabaseName, CpnyName from " + QuoteDatabaseName(service["Database"]) + "..Company";
        var ds = DatabaseHelper.GetDataSet(connection, sql);
        if (ds?.Tables.Count > 0)
        {
            var table = ds.Tables[0];
            // With system databases included, each company database is listed once, using its own
            // name as both name and value, followed by the system database. Several companies that
            // share one database collapse into a single entry.
            if (includeSystemDatabase)
            {
                //Add distinct database names as companies
                var databases = table.Rows.Cast<System.Data.DataRow>().Select(company => company["DatabaseName"]?.ToString()?.Trim() ?? "").Distinct().ToList();
                foreach (var database in databases)
                {
                    companies.Companies.Add(new CompanyMetadata(database, database));
                }

                //Add system database
                companies.Companies.Add(new CompanyMetadata("System database", service["Database"]));
            }
            else
            {
                //Add all companies
                foreach (var row in table.Rows.Cast<System.Data.DataRow>())
                {
                    var companyId = row["CpnyID"]?.ToString()?.Trim() ?? "";
                    var companyName = row["CpnyName"]?.ToString()?.Trim() ?? "";
                    var database = row["DatabaseName"]?.ToString()?.Trim() ?? "";
                    // The value "database:companyId" is split again by GetFieldMetadata, so a
                    // database name that contains ':' would be cut short there.
                    companies.Companies.Add(new CompanyMetadata(companyName, database + ":" + companyId));
                }
            }
            return companies;
        }
        return companies;
    }

    /// <summary>
    /// Get field metadata.
    /// </summary>
    /// <param name="service">The application service credentials, with keys for the server, database, and username.</param>
    /// <param name="credentials">The user credentials for logging into the connected service.</param>
    /// <param name="entity">The entity name to fetch metadata for.</param>
    /// <param name="company">The company to fetch metadata for.</param>
    /// <param name="removeBlankStrings">Whether to remove columns that are always blank for nvarchar fields.</param>
    /// <param name="removeBlankDates">Whether to remove columns that are always blank for datetime fields.</param>
    /// <param name="removeBlankNumbers">Whether to remove columns that are always blank for integer and decimal fields.</param>
    /// <param name="directory">The directory containing the JSON metadata files.</param>
    /// <returns>The field metadata.</returns>
    private static async Task<FieldMetadataResponse> GetFieldMetadata(Dictionary<string, string> service, Dictionary<string, string> credentials, string? entity, string? company, bool removeBlankStrings, bool removeBlankDates, bool removeBlankNumbers, string directory)
    {
        //Check for a blank entity
        if (string.IsNullOrWhiteSpace(entity))
        {
            return FieldMetadataResponse.ErrorResponse("Entity is required", "An entity must be provided to retrieve field metadata.");
        }

        //Get the company database
        var database = string.IsNullOrWhiteSpace(company) ? null : company.Split(':')[0];
        var connection = DatabaseHelper.GetSqlConnection(database, service, credentials);

        //Check for fields on a table
        if (entity.StartsWith("table-"))
        {
            return DatabaseHelper.GetTableFields(service, credentials, database, entity.Replace("table-", ""), removeBlankStrings, removeBlankDates, removeBlankNumbers);
        }

        //Get the SQL view to use for the given entity
        var sql = $"select top 1 ColumnsRemovedMoved, CompanyColumn, SQLView, NoteColumns " +
            $"from {QuoteDatabaseName(service["Database"])}..QVCatalog where QVCatalog.QueryViewName = '{entity.Replace("'", "''")}'";
        var ds = DatabaseHelper.GetDataSet(connection, sql);
        if (ds?.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            var row = ds.Tables[0].Rows[0];

            //Use the SQL view to get fields
            var view = row["SQLView"]?.ToString()?.Trim() ?? "";
            if (string.IsNullOrWhiteSpace(view))
            {
                return FieldMetadataResponse.ErrorResponse("SQL view is missing", $"Entity '{entity}' does not define a SQL view.");
            }

            //Get fields
            var fields = DatabaseHelper.GetTableFields(service, credentials, database, view, false, false, false);
            if (fields.Count == 0)
            {
                return FieldMetadataResponse.ErrorResponse("No fields found", $"No fields were found for entity '{entity}'.");
            }
            // Fields is set to a list here because the filtering and adding of note fields below
            // assume it is not null.
            fields.Fields ??= [];

            //Remove the company column
            var companyColumn = row["CompanyColumn"]?.ToString()?.Trim() ?? "";
            // The company column is dropped from the field list. A view with no CompanyColumn
            // gives an empty string, which no real field name matches.
            fields.Fields = fields.Fields.Where(field => field.Field != companyColumn).ToList();

            //Get columns removed (hidden) by default
            var columnsRemoved = (row["ColumnsRemovedMoved"]?.ToString() ?? "").Split(',')
                .Where(column => !string.IsNullOrWhiteSpace(column))
                .Select(column => column.Trim().Split(':'))
                .Where(column => column[0].Trim() == "R")
                .Select(column => column[1].Trim())
                .ToList();

            //Get additional details if the entity is defined
            if (DefinedEntities.Contains(entity))
            {
                //Get defined field names, key fields, field types, and list items
                var definedFieldNames = await File.ReadAllTextAsync(directory + "/field-names.json");
                var fieldNames = JsonConvert.DeserializeObject<JObject>(definedFieldNames) ?? new JObject();
                var definedKeyFields = await File.ReadAllTextAsync(directory + "/key-fields.json");
                var keyFields = JsonConvert.DeserializeObject<JObject>(definedKeyFields) ?? new JObject();
                var definedFieldTypes = await File.ReadAllTextAsync(directory + "/field-types.json");
                var fieldTypes = JsonConvert.DeserializeObject<JObject>(definedFieldTypes) ?? new JObject();
                var definedListItems = await File.ReadAllTextAsync(directory + "/list-items.json");
                var listItems = JsonConvert.DeserializeObject<JObject>(definedListItems) ?? new JObject();

                //Get constant string values
                var fieldTypeList = Enum.GetName(FieldType.List) ?? "";
                var fieldTypeNumber = Enum.GetName(FieldType.Number) ?? "";
                var summaryMethodSum = Enum.GetName(SummaryMethod.Sum) ?? "";

                //Set extended properties
                foreach (var field in fields.Fields)
                {
                    //Set a friendly name if defined, otherwise formatted field name
                    field.Name = GetFieldName(entity, field.Field, fieldNames);

                    //Set key numbers if defined
                    field.KeyNumber = GetKeyNumber(entity, field.Field, keyFields);

                    //Set the default flag if inverse was defined in columns removed/moved
                    field.DefaultField = !columnsRemoved.Contains(field.Field);

                    //Set the field type if defined
                    var fieldType = GetFieldType(entity, field.Field, fieldTypes);
                    if (fieldType != null)
                    {
                        field.Type = Enum.GetName(typeof(FieldType), fieldType);
                    }

                    //Set the summation method for numbers to sum
                    if (field.Type == fieldTypeNumber)
                    {
                        field.SummaryMethod = summaryMethodSum;
                    }

                    //Set the list items
                    if (field.Type == fieldTypeList)
                    {
                        field.ListItems = GetListItems(entity, field.Field, listItems);
                    }
                }
            }

            //Add notes if there are any (API only)
            try
            {
                foreach (var column in (row["NoteColumns"]?.ToString() ?? "").Split(',')
                    .Where(column => !string.IsNullOrWhiteSpace(column))
                    .Select(column => column.Trim()).ToList())
                {
                    // A column made only of a null character is skipped so that no note field is
                    // made for it.
                    if (!string.IsNullOrEmpty(column) && column != "\0")
                    {
                        fields.Fields.Add(GetNoteField(column));
                    }
                }
            }
            catch
            {
                //Ignore
            }

            return fields;
        }
        return FieldMetadataResponse.ErrorResponse("Entity not found", $"Metadata could not be found for entity '{entity}'.");
    }

    /// <summary>
    /// Get relationship metadata.
    /// </summary>
    /// <param name="entity">The entity name to fetch metadata for</param>
    /// <returns>The relationship metadata, or an empty response if no relationships are defined for the given entity.</returns>
    private static RelationshipMetadataResponse GetRelationshipMetadata(string? entity)
    {
        // Only these entities have relationships, and any other entity gives an empty response.
        // Each link pairs a field name in this entity with the same-named field in the child
        // entity.
        return entity switch
        {
            "QQ_Customer" => GetCustomerRelationshipMetadata(),
            "QQ_vendor" => GetVendorRelationshipMetadata(),
            "QQ_soheader" => GetSalesOrderRelationshipMetadata(),
            "QQ_pjproj" => GetProjectRelationshipMetadata(),
            "QQ_inventory" => GetInventoryRelationshipMetadata(),
            _ => new RelationshipMetadataResponse()
        };
    }

    /// <summary>
    /// Get relationship metadata for customers.
    /// </summary>
    /// <returns>The relationship metadata.</returns>
    private static RelationshipMetadataResponse GetCustomerRelationshipMetadata()
    {
        return new RelationshipMetadataResponse()
        {
            Relationships =
            [
                new RelationshipMetadata("AR documents", "QQ_ardoc", RelationshipType.OneToMany, true,
                    ["Customer ID", "Customer ID"]),
                new RelationshipMetadata("AR transactions", "QQ_artran", RelationshipType.OneToMany, true,
                    ["Customer ID", "Customer ID"]),
                new RelationshipMetadata("Sales orders", "QQ_soheader", RelationshipType.OneToMany, true,
                    ["Customer ID", "Customer ID"]),
                new RelationshipMetadata("Service calls", "QQ_SmServCall", RelationshipType.OneToMany, true,
                    ["Customer ID", "Customer ID"])
            ]
        };
    }

    /// <summary>
    /// Get relationship metadata for vendors.
    /// </summary>
    /// <returns>The relationship metadata.</returns>
    private static RelationshipMetadataResponse GetVendorRelationshipMetadata()
    {
        return new RelationshipMetadataResponse()
        {
            Relationships =
            [
                new RelationshipMetadata("AP documents", "QQ_apdoc", RelationshipType.OneToMany, true,
                    ["Vendor ID", "Vendor ID"]),
                new RelationshipMetadata("AP transactions", "QQ_aptran", RelationshipType.OneToMany, true,
                    ["Vendor ID", "Vendor ID"]),
                new RelationshipMetadata("Purchase orders", "QQ_purchord", RelationshipType.OneToMany, true,
                    ["Vendor ID", "Vendor ID"])
            ]
        };
    }

    /// <summary>
    /// Get relationship metadata for sales orders.
    /// </summary>
    /// <returns>The relationship metadata.</returns>
    private static RelationshipMetadataResponse GetSalesOrderRelationshipMetadata()
    {
        return new RelationshipMetadataResponse()
        {
            Relationships =
            [
                new RelationshipMetadata("Lines", "QQ_soline", RelationshipType.OneToMany, true,
                    ["Order Number", "Order Number"])
            ]
        };
    }

    /// <summary>
    /// Get relationship metadata for projects.
    /// </summary>
    /// <returns>The relationship metadata.</returns>
    private static RelationshipMetadataResponse GetProjectRelationshipMetadata()
    {
        return new RelationshipMetadataResponse()
        {
            Relationships =
            [
                new RelationshipMetadata("Transactions", "QQ_pjtran", RelationshipType.OneToMany, true,
                    ["project", "project"]),
                new RelationshipMetadata("Resources", "QQ_pjemploy", RelationshipType.OneToMany, true,
                    ["project", "project"]),
                new RelationshipMetadata("Change orders", "QQ_pjcoproj", RelationshipType.OneToMany, true,
                    ["project", "project"]),
                new RelationshipMetadata("Tasks", "QQ_pjpent", RelationshipType.OneToMany, true,
                    ["project", "project"])
            ]
        };
    }

    /// <summary>
    /// Get relationship metadata for inventory items.
    /// </summary>
    /// <returns>The relationship metadata.</returns>
    private static RelationshipMetadataResponse GetInventoryRelationshipMetadata()
    {
        return new RelationshipMetadataResponse()
        {
            Relationships =
            [
                new RelationshipMetadata("Inventory transactions", "QQ_intran", RelationshipType.OneToMany, true,
                    ["Inventory ID", "Inventory ID"]),
                new RelationshipMetadata("Quantities by site", "QQ_itemsite", RelationshipType.OneToMany, true,
                    ["Inventory ID", "Inventory ID"])
            ]
        };
    }

    /// <summary>
    /// Get favorite metadata.
    /// </summary>
    /// <param name="entity">The entity to get favorites for.</param>
    /// <returns>The favorite metadata, with an empty list of favorites.</returns>
    private static FavoriteMetadataResponse GetFavoriteMetadata(string? entity)
    {
        return new FavoriteMetadataResponse()
        {
            Favorites = []
        };
    }

    /// <summary>
    /// Get table metadata.
    /// </summary>
    /// <param name="service">The application service credentials, with keys for the server, database, and username.</param>
    /// <param name="credentials">The user credentials for logging into the connected service.</param>
    /// <param name="company">The company database to fetch metadata for.</param>
    /// <param name="removeEmpty">True to remove empty tables from the response.</param>
    /// <param name="includeViews">True to include views in the list of tables.</param>
    /// <returns>Table metadata.</returns>
    private static EntityMetadataResponse GetTableMetadata(Dictionary<string, string> service, Dictionary<string, string> credentials, string? company, bool removeEmpty, bool? includeViews)
    {
        var connection = DatabaseHelper.GetSqlConnection(company, service, credentials);
        var tables = DatabaseHelper.GetTables(connection, removeEmpty, includeViews);

        var response = new EntityMetadataResponse()
        {
            Entities = tables.Order().Select(table => new EntityMetadata("table-" + table, table, false, false)).ToList()
        };
        return response;
    }

    /// <summary>
    /// Get view metadata.
    /// </summary>
    /// <param name="service">The application service credentials, with keys for the server, database, and username.</param>
    /// <param name="credentials">The user credentials for logging into the connected service.</param>
    /// <param name="company">The company database to fetch metadata for.</param>
    /// <param name="removeEmpty">True to remove empty tables from the response.</param>
    /// <returns>View metadata.</returns>
    private static EntityMetadataResponse GetViewMetadata(Dictionary<string, string> service, Dictionary<string, string> credentials, string? company, bool removeEmpty)
    {
        var connection = DatabaseHelper.GetSqlConnection(company, service, credentials);
        var tables = DatabaseHelper.GetViews(connection, removeEmpty);

        var response = new EntityMetadataResponse()
        {
            Entities = tables.Order().Select(table => new EntityMetadata("table-" + table, table, false, false)).ToList()
        };
        return response;
    }

    /// <summary>
    /// Get the name for a given field.
    /// </summary>
    /// <param name="table">The table name to search for.</param>
    /// <param name="field">The field name to search for.</param>
    /// <param name="fieldNames">The JSON object containing table names with nested field names and values.</param>
    /// <returns>The name of the field.</returns>
    private static string GetFieldName(string table, string field, JObject fieldNames)
    {
        // Single quotes are removed from the field name so it cannot break the quoted JSONPath
        // segment. The table name is used as it is. When no name is defined, the raw field name is
        // returned.
        var name = fieldNames.SelectToken(@"['" + table + @"'].['" + field.Replace("'", "") + @"']");
        return name != null ? name.ToString() : field;
    }

    /// <summary>
    /// Get the key number for a given field.
    /// </summary>
    /// <param name="table">The table name to search for.</param>
    /// <param name="fieldName">The field name to search for.</param>
    /// <param name="keyFields">The JSON object containing table names with nested field values represented as an integer (i.e. 1, 2, 3, 4...)</param>
    /// <returns>The key number for the field.</returns>
    private static int? GetKeyNumber(string table, string fieldName, JObject keyFields)
    {
        // key-fields.json maps each table to an ordered array of key field names. The key number
        // is the 1-based position in that array, so ["CustId","DocType"] gives DocType the number
        // 2. A table entry that is not an array, or a field that is not listed, gives null.
        var token = keyFields.SelectToken(@"['" + table + @"']");
        if (token is not JArray keyArray)
        {
            return null;
        }

        var i = 1;
        foreach (var keyToken in keyArray)
        {
            if (keyToken.ToString() == fieldName)
            {
                return i;
            }

            i++;
        }
        return null;
    }

    /// <summary>
    /// Get the field type for a given field.
    /// </summary>
    /// <param name="table">The table name to search for.</param>
    /// <param name="fieldName">The field name to search for.</param>
    /// <param name="fieldTypes">The JSON object containing table names with nested field names and type values represented as an integer.</param>
    /// <returns>The field type for the field.</returns>
    private static FieldType? GetFieldType(string table, string fieldName, JObject fieldTypes)
    {
        // The stored integer is cast straight to FieldType. A value outside the enum still casts,
        // and Enum.GetName then gives null for it.
        var type = (int?)fieldTypes.SelectToken(@"['" + table + @"'].['" + fieldName.Replace("'", "") + @"']");
        if (type == null)
        {
            return null;
        }
        return (FieldType)type;
    }

    /// <summary>
    /// Get the list items for a given field.
    /// </summary>
    /// <param name="table">The table name to search for.</param>
    /// <param name="fieldName">The field name to search for.</param>
    /// <param name="listItems">The JSON object containing table names with nested field names and list items.</param>
    /// <returns>The list items for the field.</returns>
    private static List<FieldListItemMetadata> GetListItems(string table, string fieldName, JObject listItems)
    {
        // list-items.json maps each field to an object whose property names become the item values
        // and whose values become the captions. A missing entry, or one that is not an object,
        // gives an empty list.
        return listItems.SelectToken(@"['" + table + @"'].['" + fieldName.Replace("'", "") + @"']") is not JObject keyObject
            ? []
            : keyObject.Properties()
                .Select(property => new FieldListItemMetadata(property.Name, property.Value.ToString())).ToList();
    }

    /// <summary>
    /// Get the field metadata for a note.
    /// </summary>
    /// <param name="noteColumn">The note column.</param>
    /// <returns>Note field metadata.</returns>
    private static FieldMetadata GetNoteField(string noteColumn)
    {
        return new FieldMetadata()
        {
            Name = noteColumn.Replace("Id", "").Replace("ID", "").Trim(),
            Script = "(select sNoteText from sNote where nId = [" + noteColumn + "])",
            ScriptLanguage = Enum.GetName(ScriptLanguage.Undefined),
            Type = Enum.GetName(FieldType.Note)
        };
    }

    /// <summary>
    /// Get fiscal period metadata.
    /// </summary>
    /// <param name="service">The application service credentials, with keys for the server, database, and username.</param>
    /// <param name="credentials">The user credentials for logging into the connected service.</param>
    /// <param name="company">The company database to fetch metadata for.</param>
    /// <returns>Fiscal period metadata.</returns>
    private static FiscalYearMetadataResponse GetFiscalPeriodMetadata(Dictionary<string, string> service, Dictionary<string, string> credentials, string? company)
    {
        var response = new FiscalYearMetadataResponse();

        //Connect the to database
        var connection = DatabaseHelper.GetSqlConnection(company, service, credentials);

        //Define the SQL to get all requested entities
        var sql = "select BudgetYear, NbrPer, BegFiscalYr";
        // This selects FiscalPerEnd00 through FiscalPerEnd12, which is thirteen columns.
        // TryGetFiscalPeriodEnd reads them by index, so NbrPer must not be more than 13, or the
        // column lookup will fail.
        for (var i = 0; i <= 12; i++)
        {
            sql += ", FiscalPerEnd" + i.ToString().PadLeft(2, '0');
        }
        // When no company is given, the query names no database, so GLSetup is read from the
        // database the connection was opened on. A company name is bracket-quoted with any ']'
        // doubled, in the same way as QuoteDatabaseName.
        sql += " from " + (string.IsNullOrEmpty(company) ? "" : "[" + company.Split(':')[0].Replace("]", "]]") + "]") + "..GLSetup";

        //Execute the SQL
        var ds = DatabaseHelper.GetDataSet(connection, sql);
        if (ds?.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            var setup = ds.Tables[0].Rows[0];
            // The year end is taken from the last period in use (index NbrPer - 1), not from
            // FiscalPerEnd12. If the budget year or period count is not an integer, the count is
            // zero or less, or that last end date cannot be parsed, the response is returned with
            // no fiscal years.
            if (!int.TryParse(setup["BudgetYear"]?.ToString(), out var year) ||
                !int.TryParse(setup["NbrPer"]?.ToString(), out var periodCount) ||
                periodCount <= 0 ||
                !TryGetFiscalPeriodEnd(setup, periodCount - 1, year, out var yearEndDate))
            {
                return response;
            }

            // The start of the year is always 1 January of BudgetYear. BegFiscalYr is selected but
            // not used here, so a fiscal year that starts in another month still begins on 1
            // January.
            var yearStartDate = new DateTime(year, 1, 1);
            var yearMetadata = new FiscalYearMetadata
            {
                Name = year.ToString(),
                StartDate = yearStartDate,
                EndDate = yearEndDate,
                Periods = new List<FiscalPeriodMetadata>()
            };

            DateTime? previousEndDate = null;
            for (var i = 0; i < periodCount; i++)
            {
                // If any period end in use cannot be parsed, the whole year is dropped instead of
                // returning a partial list of periods.
                if (!TryGetFiscalPeriodEnd(setup, i, year, out var endDate))
                {
                    return response;
                }
                // Each period starts the day after the previous period ended, and the first period
                // starts at the year start. For example, period ends 0131 and 0229 in 2024 give
                // periods from 1 Jan to 31 Jan and from 1 Feb to 29 Feb.
                var startDate = previousEndDate.HasValue ? previousEndDate.Value.AddDays(1) : yearStartDate;

                yearMetadata.Periods.Add(new FiscalPeriodMetadata
                {
                    Name = $"Period {i + 1}",
                    StartDate = startDate,
                    EndDate = endDate
                });

                previousEndDate = endDate;
            }

            response.FiscalYears.Add(yearMetadata);
        }

        return response;
    }

    /// <summary>
    /// Tries to build a fiscal period end date from SL GLSetup 'MMdd' period fields.
    /// </summary>
    /// <param name="setup">The GLSetup row.</param>
    /// <param name="periodIndex">The zero-based period index.</param>
    /// <param name="year">The fiscal year.</param>
    /// <param name="endDate">The parsed period end date.</param>
    /// <returns>True when the end date exists and is parseable.</returns>
    private static bool TryGetFiscalPeriodEnd(System.Data.DataRow setup, int periodIndex, int year, out DateTime endDate)
    {
        // Period columns are named FiscalPerEnd00, FiscalPerEnd01 and so on, so a zero-based index
        // of 3 reads FiscalPerEnd03. Each holds only a month and day as MMdd, and the fiscal year
        // is put in front before parsing. For example, year 2024 with "0331" gives "20240331",
        // which parses to 31 March 2024. A null, blank or malformed value makes this return false
        // rather than throw.
        var fiscalPerEnd = setup["FiscalPerEnd" + periodIndex.ToString().PadLeft(2, '0')]?.ToString();
        return DateTime.TryParseExact(
            year + fiscalPerEnd,
            "yyyyMMdd",
            System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None,
            out endDate);
    }

    /// <summary>
    /// Quote a database name as a bracketed SQL Server identifier.
    /// </summary>
    /// <param name="name">The database name.</param>
    /// <returns>The bracketed database name.</returns>
    private static string QuoteDatabaseName(string name)
    {
        // Closing brackets are doubled so that a name containing ']' stays a single identifier.
        return "[" + name.Replace("]", "]]") + "]";
    }

}
