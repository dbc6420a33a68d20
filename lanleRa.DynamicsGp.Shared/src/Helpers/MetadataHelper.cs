/*
 * Routes a metadata request by its Type to one builder method and returns that builder's response
 * object. Builders that take an entity key route on its prefix to a per-module class, to the
 * SmartList Builder or Designer classes, or to DatabaseHelper for "table" entities. Builders that
 * read the database open a connection from the request's Service and Credentials and dispose it
 * with a using declaration. Because DatabaseHelper reports query failures by return value, a
 * failed query here yields an empty list, not an error. Any exception that does escape a builder
 * is caught once, in GetMetadata, and turned into an ErrorResponse.
 */
using System.Data;
using System.Data.Common;
using Bugsnag;
using lanleRa.DynamicsGp.Shared.Helpers.Modules;
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers;

/// <summary>
/// Helpers for getting Dynamics GP metadata
/// </summary>
public static class MetadataHelper
{
    /// <summary>
    /// The entities the module routers switch on, by entity key, with their names
    /// </summary>
    private static readonly List<(string Entity, string Name)> ModuleEntities =
    [
        ("aa-trx-dimension", "Transaction dimensions"),
        ("aa-trx-dimension-code", "Transaction dimension codes"),
        ("aa-accounting-class", "Accounting classes"),
        ("aa-tree", "Trees"),
        ("aa-distribution-query", "Distribution query"),
        ("aa-multilevel-query", "Multilevel query"),
        ("aa-transaction", "Analytical transactions"),
        ("aa-dimension-balance", "Dimension balances"),
        ("cmp-tax-detail-trx", "Tax detail transactions"),
        ("cmp-shipping-method", "Shipping methods"),
        ("cmp-batch", "Batches"),
        ("cmp-note", "Notes"),
        ("cmp-attachment", "Attachments"),
        ("srv-service-call", "Service calls"),
        ("srv-service-call-line", "Service call lines"),
        ("srv-equipment", "Equipment"),
        ("srv-contract", "Contracts"),
        ("srv-contract-line", "Contract lines"),
        ("srv-rma", "RMAs"),
        ("srv-rma-line", "RMA lines"),
        ("srv-rtv", "RTVs"),
        ("srv-rtv-line", "RTV lines"),
        ("srv-work-order", "Work orders"),
        ("srv-office", "Offices"),
        ("srv-tech", "Technicians"),
        ("srv-service-type", "Service types"),
        ("srv-service-status", "Service statuses"),
        ("gl-account", "Accounts"),
        ("gl-mda", "Multidimensional analysis"),
        ("gl-account-transaction", "Account transactions"),
        ("gl-account-summary", "Account summary"),
        ("gl-bank-transaction", "Bank transactions"),
        ("gl-bank-deposit", "Bank deposits"),
        ("gl-checkbook", "Checkbooks"),
        ("fa-asset", "Assets"),
        ("fa-book", "Asset books"),
        ("fa-purchase", "Asset purchases"),
        ("hr-applicant", "Applicants"),
        ("hr-applicant-education", "Applicant education"),
        ("hr-employee-benefit", "Employee benefits"),
        ("hr-employee-education", "Employee education"),
        ("hr-post-dated-pay-rates", "Post dated pay rates"),
        ("iv-item", "Items"),
        ("iv-item-quantity", "Item quantities"),
        ("iv-inventory-transaction", "Inventory transactions"),
        ("iv-landed-cost", "Landed costs"),
        ("iv-landed-cost-group", "Landed cost groups"),
        ("iv-purchase-receipt", "Purchase receipts"),
        ("iv-vendor-item", "Vendor items"),
        ("iv-customer-item", "Customer items"),
        ("iv-item-price", "Item prices"),
        ("iv-site", "Sites"),
        ("mfg-so-mo-link", "SO MO links"),
        ("mfg-work-in-process", "Work in process"),
        ("mfg-sales-not-linked", "Sales not linked"),
        ("mfg-bom", "Bills of materials"),
        ("mfg-order", "Manufacturing orders"),
        ("mfg-recorded-outsourcing-shipment", "Recorded outsourcing shipments"),
        ("mfg-suggested-outsourcing-shipment", "Suggested outsourcing shipments"),
        ("mfg-suggested-outsourcing-purchase-order", "Suggested outsourcing purchase orders"),
        ("mfg-picklist", "Picklists"),
        ("upr-employee", "Employees"),
        ("upr-employee-summary", "Employee summary"),
        ("upr-payroll-trx", "Payroll transactions"),
        ("upr-payroll-trx-hist", "Payroll transaction history"),
        ("pa-contract", "Contracts"),
        ("pa-project", "Projects"),
        ("pa-cost-category", "Cost categories"),
        ("pa-equipment", "Equipment"),
        ("pa-misc", "Miscellaneous"),
        ("pa-billing-cycle", "Billing cycles"),
        ("pa-employee-expense", "Employee expenses"),
        ("pa-employee-expense-line", "Employee expense lines"),
        ("pa-employee-expense-distribution", "Employee expense distributions"),
        ("pa-equipment-log", "Equipment logs"),
        ("pa-equipment-log-line", "Equipment log lines"),
        ("pa-equipment-log-distribution", "Equipment log distributions"),
        ("pa-iv-transfer", "Inventory transfers"),
        ("pa-misc-log", "Miscellaneous logs"),
        ("pa-misc-log-line", "Miscellaneous log lines"),
        ("pa-misc-log-distribution", "Miscellaneous log distributions"),
        ("pa-timesheet", "Timesheets"),
        ("pa-timesheet-line", "Timesheet lines"),
        ("pa-timesheet-distribution", "Timesheet distributions"),
        ("pa-billing", "Billings"),
        ("pa-change-order", "Change orders"),
        ("pm-vendor", "Vendors"),
        ("pm-vendor-address", "Vendor addresses"),
        ("pm-purchase-order", "Purchase orders"),
        ("pm-purchase-order-line", "Purchase order lines"),
        ("pm-payables-trx", "Payables transactions"),
        ("pm-payables-dist", "Payables distributions"),
        ("pm-payables-apply", "Payables apply"),
        ("pm-receivings-trx", "Receivings transactions"),
        ("pm-receivings-trx-line", "Receivings transaction lines"),
        ("rm-customer", "Customers"),
        ("rm-customer-address", "Customer addresses"),
        ("rm-prospect", "Prospects"),
        ("rm-sales-trx", "Sales transactions"),
        ("rm-sales-line-item", "Sales line items"),
        ("rm-trx", "Receivables transactions"),
        ("rm-trx-dist", "Receivables distributions"),
        ("rm-trx-apply", "Receivables apply"),
        ("rm-salesperson", "Salespeople"),
        ("rm-sales-territory", "Sales territories")
    ];

    #region ValidateRequest

    /// <summary>
    /// Validates the metadata request
    /// </summary>
    /// <param name="request"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    public static bool ValidateRequest(MetadataRequest request, out string message)
    {
        // the type selects the metadata
        if (request.Type == null)
        {
            // Only a null Type fails here. A non-null value passes even if GetMetadata has no arm
            // for it, and that request then gets the "Unsupported metadata type" response.
            message = "Metadata type cannot be blank";
            return false;
        }

        // The out parameter must be assigned on every path, so success reports a null message.
        message = null;
        return true;
    }

    #endregion

    #region GetMetadata

    /// <summary>
    /// Gets metadata of the requested type; an unsupported type gives an error response
    /// </summary>
    /// <param name="request"></param>
    /// <param name="bugsnag"></param>
    /// <returns></returns>
    public static object GetMetadata(MetadataRequest request, IClient bugsnag)
    {
        try
        {
            // Table and View share one builder and differ only by the views flag. Relationship,
            // Favorite and Form receive just the entity key. A null Type also lands in the discard
            // arm.
            return request.Type switch
            {
                MetadataType.Connector => GetConnectorMetadata(),
                MetadataType.Entity => GetEntityMetadata(request),
                MetadataType.Company => GetCompanyMetadata(request),
                MetadataType.Field => GetFieldMetadata(request),
                MetadataType.Relationship => GetRelationshipMetadata(request.Entity),
                MetadataType.Favorite => GetFavoriteMetadata(request.Entity),
                MetadataType.Form => GetFormMetadata(request.Entity),
                MetadataType.Table => GetTableMetadata(request, false),
                MetadataType.View => GetTableMetadata(request, true),
                MetadataType.FiscalPeriod => GetFiscalPeriodMetadata(request),
                _ => new ErrorResponse("Unsupported metadata type", $"Metadata type '{request.Type}' is not supported.")
            };
        }
        catch (Exception ex)
        {
            // The null-conditional call lets callers pass no client; the error response is
            // returned either way. This also catches a KeyNotFoundException when Service lacks a
            // required key such as "Database".
            bugsnag?.Notify(ex);
            return new ErrorResponse("Metadata failed", ex.Message);
        }
    }

    #endregion

    #region GetConnectorMetadata

    /// <summary>
    /// A fixed description. The table and view entities it advertises are the ones GetTableMetadata
    /// lists.
    /// </summary>
    private static ConnectorMetadataResponse GetConnectorMetadata()
    {
        return new ConnectorMetadataResponse
        {
            Name = "Dynamics GP",
            HasCompanies = true,
            HasTableEntities = true,
            HasViewEntities = true,
            CompanyPrompt = "Company",
            CompanyPlural = "Companies"
        };
    }

    #endregion

    #region GetEntityMetadata

    /// <summary>
    /// The module entities, grouped by their series or product, then the SmartList Builder and
    /// SmartList Designer lists; a given entity narrows the list to it
    /// </summary>
    private static EntityMetadataResponse GetEntityMetadata(MetadataRequest request)
    {
        // Each module entity's group comes from GetGroup on its prefix. For example, a key whose
        // prefix is gl gets GetSeriesName(1, null). A prefix with no arm in GetGroup gives a null
        // group.
        var entities = ModuleEntities
            .Select(item => new EntityMetadata(item.Entity, item.Name, GetGroup(ModuleHelper.GetEntityPrefix(item.Entity))))
            .ToList();
        // The null-coalescing guards keep AddRange from throwing when either SmartList source
        // returns null. Module entities stay first, then Builder lists, then Designer lists.
        entities.AddRange(SmartListBuilder.GetEntities(request.Service, request.Credentials) ?? []);
        entities.AddRange(SmartListDesigner.GetEntities(request.Service, request.Credentials) ?? []);

        // A blank or whitespace-only entity means no filter. Otherwise the match is exact and
        // case-sensitive, and an unknown key gives an empty list rather than an error.
        if (!string.IsNullOrWhiteSpace(request.Entity))
            entities = entities.Where(entity => entity.Entity == request.Entity).ToList();

        return new EntityMetadataResponse { Entities = entities };
    }

    /// <summary>
    /// Product-based modules are named by a numeric product id and series-based modules by a series
    /// number, each passed through as is with a null second argument. Any other prefix gives a null
    /// group.
    /// </summary>
    private static string GetGroup(string prefix) => prefix switch
    {
        "aa" => ModuleHelper.GetProductName(3180, null),
        "srv" => ModuleHelper.GetProductName(949, null),
        "fa" => ModuleHelper.GetProductName(309, null),
        "hr" => ModuleHelper.GetProductName(414, null),
        "mfg" => ModuleHelper.GetProductName(346, null),
        "pa" => ModuleHelper.GetProductName(258, null),
        "gl" => ModuleHelper.GetSeriesName(1, null),
        "rm" => ModuleHelper.GetSeriesName(2, null),
        "pm" => ModuleHelper.GetSeriesName(3, null),
        "iv" => ModuleHelper.GetSeriesName(4, null),
        "upr" => ModuleHelper.GetSeriesName(5, null),
        "cmp" => ModuleHelper.GetSeriesName(9, null),
        _ => null
    };

    #endregion

    #region GetCompanyMetadata

    /// <summary>
    /// The companies of the system database's SY01500, plus the system database itself when asked
    /// </summary>
    private static CompanyMetadataResponse GetCompanyMetadata(MetadataRequest request)
    {
        // Returned as is if the company query fails, so callers get an empty company list rather
        // than an error.
        var response = new CompanyMetadataResponse();
        // Read before connecting. A missing "Database" key throws here and surfaces as
        // GetMetadata's error response.
        var systemDatabase = request.Service["Database"];

        // A null company makes GetDbConnection fall back to the service's Database entry, so this
        // connection targets the system database.
        using var db = DatabaseHelper.GetDbConnection(null, request.Service, request.Credentials);
        // The database name is bracketed with "]" doubled to form a three-part name. For example,
        // "Sys]A" becomes [Sys]]A]..SY01500. Rows are sorted by company name.
        var sql = "select CMPANYID, CMPNYNAM, INTERID from [" + systemDatabase.Replace("]", "]]") + "]..SY01500 order by CMPNYNAM";
        // On failure the system database entry is not added either, because the method returns
        // before that step.
        if (DatabaseHelper.GetDataSet(db, sql) is not DataSet ds) return response;

        foreach (DataRow row in ds.Tables[0].Rows)
        {
            // Trim drops padding around the stored values. INTERID fills the same constructor slot
            // that the system entry below fills with the database name.
            response.Companies.Add(new CompanyMetadata(row["CMPNYNAM"].ToString().Trim(), row["INTERID"].ToString().Trim())
            {
                CompanyId = row["CMPANYID"].ToString().Trim()
            });
        }

        // IncludeSystemDatabase is a nullable bool, so null and false both skip this. The entry is
        // appended after the sorted companies.
        if (request.IncludeSystemDatabase == true)
            response.Companies.Add(new CompanyMetadata("System database", systemDatabase));

        return response;
    }

    #endregion

    #region GetFieldMetadata

    /// <summary>
    /// The fields of a module entity, a SmartList Builder or Designer list, or a table
    /// </summary>
    private static FieldMetadataResponse GetFieldMetadata(MetadataRequest request)
    {
        var entity = request.Entity;
        // A blank key is rejected before routing, so GetEntityPrefix never sees it here.
        if (string.IsNullOrWhiteSpace(entity)) return FieldMetadataResponse.ErrorResponse("Entity is required");

        var service = request.Service;
        var credentials = request.Credentials;
        // Version is optional. It is null when absent and is passed to the modules whose GetFields
        // take it.
        var version = service.ContainsKey("Version") ? service["Version"] : null;
        // Modules differ in what they need: some take only the entity, others the version, the
        // connection details, or both. A "table" entity keeps its full key, and GetTableFields
        // strips the first six characters. For example, "table-GL00100" reads columns of GL00100,
        // matching the prefix GetTableMetadata adds.
        var fields = ModuleHelper.GetEntityPrefix(entity) switch
        {
            "aa" => Modules.AnalyticalAccounting.AnalyticalAccounting.GetFields(entity),
            "cmp" => Modules.Company.Company.GetFields(entity, version),
            "srv" => Modules.FieldService.FieldService.GetFields(entity, version),
            "gl" => Modules.Financial.Financial.GetFields(entity, version, service, credentials),
            "fa" => Modules.FixedAssets.FixedAssets.GetFields(entity, service, credentials),
            "hr" => Modules.HumanResources.HumanResources.GetFields(entity),
            "iv" => Modules.Inventory.Inventory.GetFields(entity, version, service, credentials),
            "mfg" => Modules.Manufacturing.Manufacturing.GetFields(entity),
            "upr" => Modules.Payroll.Payroll.GetFields(entity, service, credentials),
            "pa" => Modules.ProjectAccounting.ProjectAccounting.GetFields(entity),
            "pm" => Modules.Purchasing.Purchasing.GetFields(entity, version, service, credentials),
            "rm" => Modules.Sales.Sales.GetFields(entity, version, service, credentials),
            "slb" => SmartListBuilder.GetFields(entity, version, service, credentials),
            "sld" => SmartListDesigner.GetFields(entity, service, credentials),
            "table" => DatabaseHelper.GetTableFields(service, credentials, request.Company, entity, request.RemoveEmptyStrings,
                request.RemoveEmptyDates, request.RemoveEmptyNumbers, request.RemoveBlobs),
            _ => null
        };

        // An unknown prefix gives null from the discard arm. A module that returns null gets the
        // same "Unknown entity" error.
        return fields ?? FieldMetadataResponse.ErrorResponse("Unknown entity", $"Entity '{entity}' is not supported.");
    }

    #endregion

    #region GetRelationshipMetadata

    private static RelationshipMetadataResponse GetRelationshipMetadata(string entity)
    {
        // A null entity is replaced by an empty string before the prefix is taken. Prefixes
        // without an arm get an empty response, not an error.
        return ModuleHelper.GetEntityPrefix(entity ?? "") switch
        {
            "srv" => Modules.FieldService.FieldService.GetRelationships(entity),
            "iv" => Modules.Inventory.Inventory.GetRelationships(entity),
            "pa" => Modules.ProjectAccounting.ProjectAccounting.GetRelationships(entity),
            "pm" => Modules.Purchasing.Purchasing.GetRelationships(entity),
            "rm" => Modules.Sales.Sales.GetRelationships(entity),
            _ => new RelationshipMetadataResponse()
        };
    }

    #endregion

    #region GetFavoriteMetadata

    private static FavoriteMetadataResponse GetFavoriteMetadata(string entity)
    {
        // Only the rm prefix has favorites; every other entity gets an empty list rather than an
        // error.
        return ModuleHelper.GetEntityPrefix(entity ?? "") switch
        {
            "rm" => Modules.Sales.Sales.GetFavorites(entity),
            _ => new FavoriteMetadataResponse { Favorites = [] }
        };
    }

    #endregion

    #region GetFormMetadata

    /// <summary>
    /// The forms of an entity, or of every module when no entity is given
    /// </summary>
    private static FormMetadataResponse GetFormMetadata(string entity)
    {
        var forms = new List<FormMetadata>();
        // A null entity leaves prefix null, so every listed module adds its forms and receives a
        // null entity. The aa, hr and upr prefixes match no line and give no forms.
        var prefix = entity == null ? null : ModuleHelper.GetEntityPrefix(entity);
        if (prefix is null or "cmp") forms.AddRange(Modules.Company.Company.GetForms(entity));
        if (prefix is null or "srv") forms.AddRange(Modules.FieldService.FieldService.GetForms(entity));
        if (prefix is null or "gl") forms.AddRange(Modules.Financial.Financial.GetForms(entity));
        if (prefix is null or "fa") forms.AddRange(Modules.FixedAssets.FixedAssets.GetForms(entity));
        if (prefix is null or "iv") forms.AddRange(Modules.Inventory.Inventory.GetForms(entity));
        if (prefix is null or "mfg") forms.AddRange(Modules.Manufacturing.Manufacturing.GetForms(entity));
        if (prefix is null or "pa") forms.AddRange(Modules.ProjectAccounting.ProjectAccounting.GetForms(entity));
        if (prefix is null or "pm") forms.AddRange(Modules.Purchasing.Purchasing.GetForms(entity));
        if (prefix is null or "rm") forms.AddRange(Modules.Sales.Sales.GetForms(entity));

        // Forms keep the fixed module order of the checks above.
        return new FormMetadataResponse { Forms = forms };
    }

    #endregion

    #region GetTableMetadata

    /// <summary>
    /// The company's tables (with views unless left out) or its views, as "table-" entities
    /// </summary>
    private static EntityMetadataResponse GetTableMetadata(MetadataRequest request, bool views)
    {
        // A blank Company falls back to the service's Database entry, as in GetDbConnection.
        using var db = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);
        // The views branch ignores IncludeViews. With RemoveEmpty, each listed name costs one
        // extra query.
        var tables = views ? DatabaseHelper.GetViews(db, request.RemoveEmpty) : DatabaseHelper.GetTables(db, request.RemoveEmpty, request.IncludeViews);

        // Names are sorted with the default string ordering. The "table-" prefix is added to views
        // too, so both kinds route to the "table" arm of GetFieldMetadata.
        return new EntityMetadataResponse
        {
            Entities = tables.Order().Select(table => new EntityMetadata("table-" + table, table, false, false)).ToList()
        };
    }

    #endregion

    #region GetFiscalPeriodMetadata

    /// <summary>
    /// Returns an empty list when either fiscal query fails, since GetFiscalYears reports failure
    /// that way.
    /// </summary>
    private static FiscalYearMetadataResponse GetFiscalPeriodMetadata(MetadataRequest request)
    {
        using var db = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);

        // Each year and period is copied into metadata types, leaving out the empty Guid ids they
        // carry.
        return new FiscalYearMetadataResponse
        {
            FiscalYears = GetFiscalYears(db).Select(year => new FiscalYearMetadata
            {
                Name = year.Name,
                StartDate = year.StartDate,
                EndDate = year.EndDate,
                Periods = year.Periods.Select(period => new FiscalPeriodMetadata { Name = period.Name, StartDate = period.StartDate, EndDate = period.EndDate }).ToList()
            }).ToList()
        };
    }

    /// <summary>
    /// The company's fiscal years (SY40101) with their periods (SY40100); period 0 is not a
    /// period and the per-series rows of a period are read once
    /// </summary>
    internal static List<FiscalYear> GetFiscalYears(DbConnection db)
    {
        const string yearSql = "select YEAR1, FSTFSCDY, LSTFSCDY from SY40101 order by YEAR1";
        // The distinct applies only to the selected columns. Rows of one period that repeat per
        // series collapse to one, but rows whose dates differ would still be returned separately.
        const string periodSql = "select distinct YEAR1, PERIODID, PERIODDT, PERDENDT from SY40100 where PERIODID > 0 order by YEAR1, PERIODID";
        // The period query runs only if the year query succeeded; either failure yields an empty
        // list. GetDataSet closes the connection after each query, and the second call reopens it.
        if (DatabaseHelper.GetDataSet(db, yearSql) is not DataSet years || DatabaseHelper.GetDataSet(db, periodSql) is not DataSet periods) return [];

        // Materialized once so each year's filter scans this list, at a cost of years times
        // periods comparisons.
        var periodRows = periods.Tables[0].Rows.Cast<DataRow>().ToList();
        // Periods are matched to a year by comparing YEAR1 as text. A period's name is built from
        // its id, so PERIODID 3 gives "Period 3". Both ids are left as Guid.Empty, and a year with
        // no matching periods gets an empty sequence.
        return years.Tables[0].Rows.Cast<DataRow>().Select(year => new FiscalYear(Guid.Empty, year["YEAR1"].ToString(),
            Convert.ToDateTime(year["FSTFSCDY"]), Convert.ToDateTime(year["LSTFSCDY"]),
            periodRows.Where(period => period["YEAR1"].ToString() == year["YEAR1"].ToString())
                .Select(period => new FiscalPeriod(Guid.Empty, "Period " + period["PERIODID"], Convert.ToDateTime(period["PERIODDT"]), Convert.ToDateTime(period["PERDENDT"])))))
            .ToList();
    }

    #endregion
}
