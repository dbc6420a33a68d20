/*
 * Drives the GP connector's read calls through the fixture's connector against company TWO and
 * checks each result against the seeded rows. F and R build field and restriction models, and
 * Query wraps them in a request with the fixture's Service and Credentials. Rows asserts an ok,
 * compressed response and inflates it into one JSON object per row. Customers joins the returned
 * CUSTNMBR values into one comma-separated string, so each restriction and sort case compares as a
 * single expected string. Two tests change shared state: one adds tables to another database, and
 * one sets a process environment variable and restores it.
 */
using lanleRa.Microservice.Shared;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace Backend.Tests;

/// <summary>
/// The GP connector's read jobs, each called on DynamicsGpConnector as the example host builds it,
/// against the GP databases on the SQL Server stand-in; then the restriction, sort and limit rules
/// of the queries they build.
/// </summary>
public class GpConnectorTests(GpCompanyDatabase gp) : IClassFixture<GpCompanyDatabase>
{
    /// <summary>
    /// The CUSTNMBR field of RM00101, which Customers both selects and sorts by, so every
    /// restriction case yields its ids in ascending order.
    /// </summary>
    private static readonly QueryFieldModel Id = F("RM00101", "CUSTNMBR");

    /// <summary>
    /// The type defaults to String; tests pass Currency, Date or Boolean where the field holds
    /// amounts, dates or flags, for example CRLMTAMT.
    /// </summary>
    private static QueryFieldModel F(string table, string name, FieldType type = FieldType.String) => new() { TableName = table, Name = name, Type = type };

    /// <summary>
    /// Sets both Value (the first argument, or null when none is given, as for Null and NotNull)
    /// and Values (all arguments), so one helper serves single-value operators like Equals and list
    /// operators like OneOf or Between.
    /// </summary>
    private static QueryRestrictionModel R(QueryFieldModel field, RestrictionType type, params string[] values) =>
        new() { Field = field, Type = type, Value = values.Length > 0 ? new(values[0]) : null, Values = values.Select(v => new QueryRestrictionValueModel(v)).ToList() };

    /// <summary>
    /// Every request targets company TWO, and the restrictions array is copied into the model's
    /// list.
    /// </summary>
    private QueryRequest Query(string entity, List<QueryFieldModel> fields, params QueryRestrictionModel[] restrictions) =>
        new() { Service = gp.Service, Credentials = gp.Credentials, Company = "TWO", Entity = entity, Query = new QueryModel { Fields = fields, Restrictions = [.. restrictions] } };

    /// <summary>
    /// Fails the test with the connector's error description as its message unless the status is ok
    /// and the payload is compressed, then inflates CompressedData into rows.
    /// </summary>
    private async Task<List<Newtonsoft.Json.Linq.JObject>> Rows(QueryRequest request)
    {
        var response = await gp.Connector.Query(request);
        Assert.True(response.Status == "ok" && response.IsCompressed == true, response.ErrorDescription);
        return CompressionHelper.DeserializeData(response.CompressedData).ToList();
    }

    /// <summary>The customer ids a query on rm-customer returns, in the order returned (by id when only restricted).</summary>
    private async Task<string> Customers(QueryRequest request) => string.Join(",", (await Rows(request)).Select(row => (string)row["CUSTNMBR"]));

    /// <summary>
    /// Selects only the id and sorts on it with no Direction, so the expected strings in the
    /// restriction tests list ids in ascending order; no matching row gives the empty string.
    /// </summary>
    private Task<string> Customers(params QueryRestrictionModel[] restrictions)
    {
        var request = Query("rm-customer", [Id], restrictions);
        request.Query.Sorting = [new QuerySortModel { Field = Id }];
        return Customers(request);
    }

    /// <summary>
    /// Asserts the response's concrete type before returning it, so a response of another class
    /// fails here rather than at a later property read.
    /// </summary>
    private async Task<T> Metadata<T>(MetadataType type, string entity = null, bool removeEmpty = false) =>
        Assert.IsType<T>(await gp.Connector.Metadata(new MetadataRequest { Service = gp.Service, Credentials = gp.Credentials, Company = "TWO", Type = type, Entity = entity, RemoveEmpty = removeEmpty }));

    [Fact]
    public async Task Validate_reads_the_company_list_and_refuses_a_wrong_password_or_an_empty_list()
    {
        Assert.Equal("valid", (await gp.Connector.Validate(new ValidateRequest { Service = gp.Service, Credentials = gp.Credentials })).Status);
        var wrong = gp.Credentials;
        // Only the password changes, so the invalid status and the "Login failed" text come from
        // the server refusing the login.
        wrong["Password"] = "wrong";
        var response = await gp.Connector.Validate(new ValidateRequest { Service = gp.Service, Credentials = wrong });
        Assert.Equal("invalid", response.Status);
        Assert.Contains("Login failed", response.Message);
        // Adds an empty SY01500 with the same columns to the EMPTYSYS database; pointing Service
        // at it must give "No companies found" rather than valid.
        gp.Run("EMPTYSYS", "CREATE TABLE SY01500 (CMPANYID smallint, CMPNYNAM char(65), INTERID char(5))");
        var empty = gp.Service;
        empty["Database"] = "EMPTYSYS";
        Assert.Equal("No companies found", (await gp.Connector.Validate(new ValidateRequest { Service = empty, Credentials = gp.Credentials })).Message);
    }

    [Fact]
    public async Task Metadata_of_the_connector_companies_and_the_customer_entity()
    {
        Assert.Equal("Dynamics GP", (await Metadata<ConnectorMetadataResponse>(MetadataType.Connector)).Name);
        // DYNAMICS holds one SY01500 row, so Single holds: its INTERID comes back as Database, and
        // CMPANYID 1 as the string "1".
        var company = Assert.Single((await Metadata<CompanyMetadataResponse>(MetadataType.Company)).Companies);
        Assert.Equal(("Fabrikam, Inc.", "TWO", "1"), (company.Name, company.Database, company.CompanyId));
        Assert.Equal(5, (await Metadata<RelationshipMetadataResponse>(MetadataType.Relationship, "rm-customer")).Relationships.Count);
        Assert.Equal(["Customers on hold", "Customers with a balance"], (await Metadata<FavoriteMetadataResponse>(MetadataType.Favorite, "rm-customer")).Favorites.Select(f => f.Name));
        Assert.Equal("rm-customer-note", (await Metadata<FormMetadataResponse>(MetadataType.Form, "rm-customer")).Forms[0].Action);
    }

    [Fact]
    public async Task Entity_metadata_lists_the_modules_and_the_smartlists()
    {
        var entities = (await Metadata<EntityMetadataResponse>(MetadataType.Entity)).Entities;
        Assert.Equal(107, entities.Count);
        // Single requires exactly one slb- entity, so adding a smartlist to the seeded data breaks
        // both this and the count of 107.
        var smartList = entities.Single(e => e.Entity.StartsWith("slb-"));
        Assert.Equal(("slb-CUSTBAL", "Customer balances", "Sales"), (smartList.Entity, smartList.Name, smartList.Group));
    }

    [Fact]
    public async Task Field_metadata_of_a_module_a_smartlist_and_a_table_entity()
    {
        var customer = (await Metadata<FieldMetadataResponse>(MetadataType.Field, "rm-customer")).Fields;
        Assert.Equal(("RM00101", "CUSTNMBR", 1), (customer[0].TableName, customer[0].Field, customer[0].KeyNumber));
        // Note is a calculated field whose Script is a subquery on SY03900; the query test below
        // sends the same text back as a field.
        Assert.StartsWith("isnull((select top 1 TXTFIELD from SY03900", customer.Single(f => f.Name == "Note").Script);
        var smartList = (await Metadata<FieldMetadataResponse>(MetadataType.Field, "slb-CUSTBAL")).Fields;
        // Smartlist fields keep the aliases T1 and T2 as TableName, and the smartlist query test
        // restricts and selects by these aliases.
        Assert.Equal(["T1.CUSTNMBR:Customer ID", "T1.CUSTNAME:Customer name", "T2.CUSTBLNC:Balance"], smartList.Select(f => $"{f.TableName}.{f.Field}:{f.Name}"));
        // A table- entity lists the raw table's columns in their order, and the binary column
        // comes back as Base64Binary.
        var table = (await Metadata<FieldMetadataResponse>(MetadataType.Field, "table-coAttachmentItems")).Fields;
        Assert.Equal(["Attachment_ID:String", "fileName:String", "BinaryBlob:Base64Binary"], table.Select(f => $"{f.Field}:{f.Type}"));
    }

    [Fact]
    public async Task Fiscal_period_table_and_view_metadata_of_the_company()
    {
        var year = Assert.Single((await Metadata<FiscalYearMetadataResponse>(MetadataType.FiscalPeriod)).FiscalYears);
        Assert.Equal(("2024", 4, new DateTime(2024, 4, 1)), (year.Name, year.Periods.Count, year.Periods[1].StartDate));
        var tables = (await Metadata<EntityMetadataResponse>(MetadataType.Table)).Entities.Select(e => e.Entity).ToList();
        Assert.Contains("table-RM00101", tables);
        Assert.Contains("table-SY04910", tables);
        // With RemoveEmpty set, SY04910 drops out although the unfiltered list holds it, so the
        // seed must leave that table without rows.
        Assert.DoesNotContain("table-SY04910", (await Metadata<EntityMetadataResponse>(MetadataType.Table, removeEmpty: true)).Entities.Select(e => e.Entity));
        // The one view in the company database is listed with the same table- prefix as the
        // tables.
        Assert.Equal(["table-CustomerNames"], (await Metadata<EntityMetadataResponse>(MetadataType.View)).Entities.Select(e => e.Entity));
    }

    [Fact]
    public async Task Query_returns_compressed_rows_of_the_joined_tables_restricted_and_sorted()
    {
        // Selects from RM00101, RM00103 and Email plus a scripted field; the script reads
        // RM00101.NOTEINDX, so it only works inside the joined query.
        var request = Query("rm-customer", [Id, F("RM00101", "CUSTNAME"), F("RM00103", "CUSTBLNC", FieldType.Currency), F("Email", "INET1"),
            new QueryFieldModel { Name = "Note", Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = RM00101.NOTEINDX),'')" }],
            R(F("RM00101", "CUSTCLAS"), RestrictionType.StartsWith, "USA"));
        // Sorted on a selected RM00103 field, descending: 1500.5, then 250, then 0. The StartsWith
        // USA filter on CUSTCLAS leaves three rows, and the last has neither an Email value nor a
        // note, so both print empty.
        request.Query.Sorting = [new QuerySortModel { Field = F("RM00103", "CUSTBLNC"), Direction = SortDirection.Descending }];
        var rows = await Rows(request);
        Assert.Equal(["AARON|Aaron Fitz Electrical|1500.5|aaron@example.com|Pays by check", "ALLEN|Allenson Properties|250|info@allenson.example|Ships from the warehouse", "ADAM|Adam Park Resort|0||"],
            rows.Select(r => $"{r["CUSTNMBR"]}|{r["CUSTNAME"]}|{r["CUSTBLNC"]}|{r["INET1"]}|{r["Note"]}"));
    }

    [Fact]
    public async Task Query_of_a_smartlist_joins_its_tables_on_the_linked_fields()
    {
        // The restriction compares the T2 balance with 100, which keeps the rows with 1500.5 and
        // 250 and drops the one with 0.
        var request = Query("slb-CUSTBAL", [F("T1", "CUSTNMBR"), F("T2", "CUSTBLNC")], R(F("T2", "CUSTBLNC"), RestrictionType.GreaterThan, "100"));
        // Order() sorts the strings because this request sets no sorting.
        Assert.Equal(["AARON=1500.5", "ALLEN=250"], (await Rows(request)).Select(r => $"{r["CUSTNMBR"]}={r["CUSTBLNC"]}").Order());
    }

    [Fact]
    public async Task Query_of_module_views_keeps_their_own_rows_and_divides_stored_percentages()
    {
        // A sales line is in the work or the history tables, never both, and its item may be one not kept in inventory.
        var lines = await Rows(Query("rm-sales-line-item", [F("svSOPLine", "SOPNUMBE"), F("svSOPLine", "ITEMNMBR")]));
        // Sorted because the request sets no sorting; ORD0001 appears once for each of its two
        // lines.
        Assert.Equal(["INV0001=ITEM-B", "ORD0001=ITEM-A", "ORD0001=SERVICE"], lines.Select(r => $"{r["SOPNUMBE"]}={r["ITEMNMBR"]}").Order());
        // Customers without change orders add no rows.
        Assert.Equal(["CO-0001"], (await Rows(Query("pa-change-order", [F("paChangeOrder", "PACHGORDNO")]))).Select(r => (string)r["PACHGORDNO"]));
        // A percentage stored as 2500 is 0.25, as the field's script is sent back.
        var percent = (await Metadata<FieldMetadataResponse>(MetadataType.Field, "mfg-bom")).Fields.Single(f => f.Name == "Option percent");
        var bom = await Rows(Query("mfg-bom", [F("EXPV1001", "PPN_I"), new QueryFieldModel { Name = percent.Name, Script = percent.Script }]));
        Assert.Equal(0.25, (double)Assert.Single(bom)["Option percent"]);
        // A designer list's inner join to a table none of its fields name can't be mapped, so the query fails instead of dropping it.
        var designer = await gp.Connector.Query(Query("sld-1", [F("RM00101", "CUSTNMBR")]));
        // The failure comes back as an error status on the response rather than as an exception.
        Assert.Equal("error", designer.Status);
        Assert.Contains("'RM_Customer_MSTR_SUM' has no unambiguous physical mapping", designer.ErrorDescription);
    }

    [Fact]
    public async Task Search_ors_a_like_per_word_and_an_equality_per_quoted_phrase()
    {
        // One bare word and one quoted phrase holding %, _ and [ ]: "park" matches a name by like,
        // and the phrase must match a whole name with its characters taken literally, so two ids
        // come back. SearchFields is what is matched; Fields is what each row returns.
        var response = await gp.Connector.Search(new SearchRequest
        {
            Service = gp.Service, Credentials = gp.Credentials, Company = "TWO", Entity = "rm-customer", SearchString = "park \"100% Club [Test]\"", MaxRecords = 10,
            SearchFields = [F("RM00101", "CUSTNAME")], Fields = [Id]
        });
        Assert.Equal("ok", response.Status);
        // Order() because the test does not rely on the order of the search rows.
        Assert.Equal(["100%_CLUB", "ADAM"], CompressionHelper.DeserializeData(response.CompressedData).Select(r => (string)r["CUSTNMBR"]).Order());
    }

    [Fact]
    public async Task Count_keeps_records_without_an_email_row()
    {
        // Per the test's name, the count of 2 includes salespeople with no email row, which an
        // inner join to that table would drop.
        var response = await gp.Connector.Count(Query("rm-salesperson", [F("RM00301", "SLPRSNID")]));
        Assert.Equal(("ok", 2L), (response.Status, response.Count));
    }

    [Fact]
    public async Task SplitQuery_gives_one_restriction_per_month_of_the_document_dates()
    {
        // No restrictions are sent; the reply holds four consecutive monthly ranges, each carrying
        // the first and last day as its two Values.
        var response = await gp.Connector.SplitQuery(new SplitQueryRequest { Service = gp.Service, Credentials = gp.Credentials, Company = "TWO", Entity = "rm-sales-trx" });
        Assert.Equal(["2024-01-01..2024-01-31", "2024-02-01..2024-02-29", "2024-03-01..2024-03-31", "2024-04-01..2024-04-30"],
            response.Restrictions.Select(r => $"{r.Values[0].ConstantValue}..{r.Values[1].ConstantValue}"));
        var counts = new List<long>();
        foreach (var restriction in response.Restrictions)
            counts.Add((await gp.Connector.Count(Query("rm-sales-trx", [F("svSOPTrx", "SOPNUMBE")], restriction))).Count);
        Assert.Equal([1, 0, 1, 1], counts);
    }

    [Fact]
    public async Task ValidateCalculation_compiles_over_the_entity_tables()
    {
        ValidateCalculationRequest Request(string script) => new() { Service = gp.Service, Credentials = gp.Credentials, Company = "TWO", Entity = "rm-customer", Script = script };
        // Columns of both RM00101 and RM00103 compile, so the check runs over the entity's joined
        // tables rather than one table.
        Assert.Equal("valid", (await gp.Connector.ValidateCalculation(Request("RM00101.CRLMTAMT - RM00103.CUSTBLNC"))).Status);
        var refused = await gp.Connector.ValidateCalculation(Request("RM00101.NOSUCHCOLUMN * 2"));
        Assert.Equal("invalid", refused.Status);
        // The server's error text names the unknown column, and the message passes it on.
        Assert.Contains("NOSUCHCOLUMN", refused.Message);
    }

    [Fact]
    public async Task ValidateScript_runs_a_select_and_refuses_a_second_statement()
    {
        ValidateScriptRequest Request(string script) => new() { Service = gp.Service, Credentials = gp.Credentials, Company = "TWO", Script = script };
        Assert.Equal("valid", (await gp.Connector.ValidateScript(Request("select CUSTNMBR from RM00101 where HOLD = 0"))).Status);
        // A semicolon anywhere refuses the script, even though its first statement alone would be
        // valid.
        Assert.Equal("Scripts cannot contain semicolons", (await gp.Connector.ValidateScript(Request("select * from RM00101; delete from RM00101"))).Message);
    }

    [Fact]
    public async Task Download_returns_the_attachment_bytes_and_content_type()
    {
        DownloadFileRequest Request(string file) => new() { Service = gp.Service, Credentials = gp.Credentials, Company = "TWO", File = file };
        var file = await gp.Connector.Download(Request("ATT-0001.pdf"));
        // The name and content type come from the stored attachment, not from the requested id,
        // whose name differs.
        Assert.Equal(("invoice.pdf", "application/pdf"), (file.FileName, file.ContentType));
        // The content stream holds the stored bytes; read as text they give the PDF header.
        Assert.Equal("%PDF-1.4", new StreamReader(file.Content).ReadToEnd());
        var missing = await gp.Connector.Download(Request("ATT-9999"));
        // An unknown id gives an error status and "File not found" rather than an exception.
        Assert.Equal(("error", "File not found"), (missing.Status, missing.Error));
    }

    [Fact]
    public async Task Relay_credentials_reach_the_server_of_the_relay_setting()
    {
        // The relay connection is read from the process environment, so the old value is saved
        // here and restored in finally, keeping the setting from outlasting this test.
        var saved = Environment.GetEnvironmentVariable("GATEWAY_RELAY_CONNECTION");
        // Points at the same server with the sa login. The request names a server called relay and
        // carries only a type and token, so the count of 4 (every customer, with no restriction)
        // has to come through the environment setting.
        Environment.SetEnvironmentVariable("GATEWAY_RELAY_CONNECTION", $"Server=localhost,{gp.Service["Port"]};User ID=sa;Password=Secret;TrustServerCertificate=True");
        try
        {
            var request = Query("rm-customer", [Id]);
            request.Service = new() { ["Server"] = "relay", ["Database"] = "DYNAMICS" };
            request.Credentials = new() { ["Type"] = "Relay", ["Token"] = "x" };
            Assert.Equal(4, (await gp.Connector.Count(request)).Count);
        }
        finally
        {
            Environment.SetEnvironmentVariable("GATEWAY_RELAY_CONNECTION", saved);
        }
    }

    [Fact]
    public async Task Request_mistakes_come_back_as_errors()
    {
        var query = await gp.Connector.Query(Query("", [Id]));
        Assert.Equal(("error", "BadRequest", "Entity cannot be blank"), (query.Status, query.Error, query.ErrorDescription));
        // For metadata, the blank entity is reported in Error on the typed response.
        Assert.Equal("Entity is required", (await Metadata<FieldMetadataResponse>(MetadataType.Field, "")).Error);
        // A like operator whose value is a field rather than a constant is refused, whereas a
        // comparison accepts a field value, as the LessThan against CUSTBLNC below shows.
        var like = await gp.Connector.Query(Query("rm-customer", [Id], new QueryRestrictionModel { Field = Id, Type = RestrictionType.Contains, Value = new(F("RM00101", "CUSTNAME")) }));
        Assert.Equal(("error", "Only constant values can be matched with like"), (like.Status, like.ErrorDescription));
    }

    [Fact]
    public async Task Restrictions_equal_and_compare_constants()
    {
        var limit = F("RM00101", "CRLMTAMT", FieldType.Currency);
        // The five limit comparisons pin down the seeded CRLMTAMT values: one above 500, one
        // exactly 500 (in >= and <= but in neither strict test), and two below.
        Assert.Equal("ADAM", await Customers(R(Id, RestrictionType.Equals, "ADAM")));
        Assert.Equal("100%_CLUB,AARON,ALLEN", await Customers(R(Id, RestrictionType.DoesNotEqual, "ADAM")));
        // The string "true" matches only the customer whose HOLD is set.
        Assert.Equal("ADAM", await Customers(R(F("RM00101", "HOLD", FieldType.Boolean), RestrictionType.Equals, "true")));
        Assert.Equal("AARON", await Customers(R(limit, RestrictionType.GreaterThan, "500")));
        Assert.Equal("AARON,ALLEN", await Customers(R(limit, RestrictionType.GreaterThanOrEqualTo, "500")));
        Assert.Equal("100%_CLUB,ADAM", await Customers(R(limit, RestrictionType.LessThan, "500")));
        Assert.Equal("100%_CLUB,ADAM,ALLEN", await Customers(R(limit, RestrictionType.LessThanOrEqualTo, "500")));
    }

    [Fact]
    public async Task Restrictions_like_match_wildcard_characters_literally()
    {
        var name = F("RM00101", "CUSTNAME");
        // A bare "%" matches only the name holding a literal percent sign, not every name.
        Assert.Equal("100%_CLUB", await Customers(R(name, RestrictionType.Contains, "%")));
        Assert.Equal("100%_CLUB", await Customers(R(name, RestrictionType.EndsWith, "[Test]")));
        Assert.Equal("100%_CLUB", await Customers(R(Id, RestrictionType.StartsWith, "100%_")));
        // "A_A" would match AARON if _ were a wildcard, so the empty result shows it is matched
        // literally.
        Assert.Equal("", await Customers(R(Id, RestrictionType.StartsWith, "A_A")));
        // Matching ignores case here: "park" excludes the name spelled with "Park".
        Assert.Equal("100%_CLUB,AARON,ALLEN", await Customers(R(name, RestrictionType.DoesNotContain, "park")));
        Assert.Equal("AARON,ADAM,ALLEN", await Customers(R(Id, RestrictionType.DoesNotStartWith, "1")));
        Assert.Equal("AARON,ADAM,ALLEN", await Customers(R(name, RestrictionType.DoesNotEndWith, "]")));
        // The OneOf variants OR their values: "park" matches one name and "son" another.
        Assert.Equal("ADAM,ALLEN", await Customers(R(name, RestrictionType.ContainsOneOf, "park", "son")));
        Assert.Equal("100%_CLUB,ALLEN", await Customers(R(name, RestrictionType.DoesNotContainOneOf, "park", "fitz")));
        // "aa" matches AARON, again ignoring case.
        Assert.Equal("100%_CLUB,AARON", await Customers(R(Id, RestrictionType.StartsWithOneOf, "aa", "100%")));
        // The negative OneOf variants drop a row that matches any one of the values, which leaves
        // only ADAM.
        Assert.Equal("ADAM", await Customers(R(Id, RestrictionType.DoesNotStartWithOneOf, "aa", "al", "1")));
        Assert.Equal("AARON,ADAM", await Customers(R(name, RestrictionType.EndsWithOneOf, "cal", "sort")));
        Assert.Equal("100%_CLUB,ALLEN", await Customers(R(name, RestrictionType.DoesNotEndWithOneOf, "cal", "sort")));
    }

    [Fact]
    public async Task Restrictions_between_dates_lists_nulls_fields_and_date_values()
    {
        var created = F("RM00101", "CREATDDT", FieldType.Date);
        Assert.Equal("AARON,ADAM", await Customers(R(created, RestrictionType.Between, "2024-01-01", "2024-02-20")));
        Assert.Equal("100%_CLUB,ALLEN", await Customers(R(created, RestrictionType.NotBetween, "2024-01-01", "2024-02-20")));
        // A listed id with no match, NOBODY, adds no row and causes no error.
        Assert.Equal("100%_CLUB,AARON", await Customers(R(Id, RestrictionType.OneOf, "100%_CLUB", "AARON", "NOBODY")));
        Assert.Equal("ADAM,ALLEN", await Customers(R(Id, RestrictionType.NotOneOf, "100%_CLUB", "AARON")));
        // R with no values leaves Value null and Values empty, which is what Null and NotNull
        // take.
        Assert.Equal("100%_CLUB,ADAM", await Customers(R(F("Email", "INET1"), RestrictionType.Null)));
        Assert.Equal("AARON,ALLEN", await Customers(R(F("Email", "INET1"), RestrictionType.NotNull)));
        var limit = F("RM00101", "CRLMTAMT");
        // Compares two fields: the value is RM00103's CUSTBLNC, so only customers whose credit
        // limit is below their balance remain.
        Assert.Equal("AARON", await Customers(new QueryRestrictionModel { Field = limit, Type = RestrictionType.LessThan, Value = new(F("RM00103", "CUSTBLNC")) }));
        var today = new QueryRestrictionValueModel { Type = RestrictionValueType.DateTimeValue, DateValue = DateValue.Today };
        // DateValue.Today is resolved when the query runs, so this passes only while one
        // customer's CREATDDT equals that day's date.
        Assert.Equal("100%_CLUB", await Customers(new QueryRestrictionModel { Field = created, Type = RestrictionType.Equals, Value = today }));
    }

    [Fact]
    public async Task Sorting_by_a_selected_or_another_field_and_max_records()
    {
        var request = Query("rm-customer", [Id]);
        request.Query.Sorting = [new QuerySortModel { Field = F("RM00101", "CUSTNAME"), Direction = SortDirection.Descending }];
        request.Query.MaxRecords = 2;
        // The two rows are the first two names in descending order, so the limit is applied after
        // the sort, not to an unordered set.
        Assert.Equal("ALLEN,ADAM", await Customers(request));
        // Sorts first on a field that is not selected, then on the id descending to break ties.
        request.Query.Sorting = [new QuerySortModel { Field = F("RM00101", "CREATDDT") }, new QuerySortModel { Field = Id, Direction = SortDirection.Descending }];
        // Clearing MaxRecords again returns all four customers.
        request.Query.MaxRecords = null;
        Assert.Equal("AARON,ADAM,ALLEN,100%_CLUB", await Customers(request));
    }
}
