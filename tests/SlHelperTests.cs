/*
 * Tests the Dynamics SL metadata, search and company-scope helpers against the SL databases of the
 * SlDatabase fixture, which IClassFixture shares across every test in the class. Metadata requests
 * go through one local helper that points MetadataHelper at the Metadata folder in the output
 * directory and at the fixture's server and login. Company identities pair a database with a
 * company ID, as in SLAPP:0060. The last two tests resolve entities to a SQL view and company
 * column directly and check each error raised when that mapping is missing, duplicated or
 * conflicting.
 */
using lanleRa.DynamicsSL.Shared.Helpers;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace Backend.Tests;

/// <summary>
/// The Dynamics SL helpers (004), each job as a host calls it, against the SL databases on the
/// SQL Server stand-in; then the company scope the search rests on.
/// </summary>
public class SlHelperTests(SlDatabase sl) : IClassFixture<SlDatabase>
{
    /// <summary>
    /// Database SLAPP with company ID 0060.
    /// </summary>
    private const string Company = "SLAPP:0060";

    /// <summary>
    /// Entity and company default to null, so type-only requests such as Connector or Entity carry
    /// neither.
    /// </summary>
    private Task<object?> Metadata(MetadataType type, string entity = null, string company = null, bool removeEmptyNumbers = false) =>
        MetadataHelper.GetMetadata(Path.Combine(AppContext.BaseDirectory, "Metadata"),
            new MetadataRequest { Type = type, Entity = entity, Company = company, RemoveEmptyNumbers = removeEmptyNumbers, Service = sl.Service, Credentials = sl.Credentials });

    [Fact]
    public async Task Static_metadata_connector_relationships_favorites()
    {
        var connector = Assert.IsType<ConnectorMetadataResponse>(await Metadata(MetadataType.Connector));
        Assert.Equal(("Dynamics SL", true), (connector.Name, connector.HasCompanies));
        var relationships = Assert.IsType<RelationshipMetadataResponse>(await Metadata(MetadataType.Relationship, "QQ_Customer"));
        Assert.Equal(4, relationships.Relationships.Count);
        Assert.Empty(Assert.IsType<FavoriteMetadataResponse>(await Metadata(MetadataType.Favorite, "QQ_Customer")).Favorites);
    }

    [Fact]
    public async Task Entity_metadata_lists_catalog_views_outside_the_system_database()
    {
        // Exactly one catalog view is expected, QQ_Customer, and it is marked as the default
        // entity.
        var entity = Assert.Single(Assert.IsType<EntityMetadataResponse>(await Metadata(MetadataType.Entity)).Entities);
        Assert.Equal(("QQ_Customer", "Customers", "Accounts Receivable", true), (entity.Entity, entity.Name, entity.Group, entity.Default));
    }

    [Fact]
    public async Task Company_metadata_pairs_database_and_company_id_and_a_failed_read_is_an_error()
    {
        var companies = Assert.IsType<CompanyMetadataResponse>(await Metadata(MetadataType.Company)).Companies;
        // Each company's name is paired with its database-plus-ID identity, in this order.
        Assert.Equal(["Demo Co=SLAPP:0060", "Other Co=SLAPP:0070"], companies.Select(c => c.Name + "=" + c.Database));
        // A database without the company list is an error, not an empty list.
        var service = sl.Service;
        // SLAPP is the company database, which lacks the company list, so the read must fail.
        service["Database"] = "SLAPP";
        await Assert.ThrowsAsync<Microsoft.Data.SqlClient.SqlException>(() => MetadataHelper.GetMetadata(Path.Combine(AppContext.BaseDirectory, "Metadata"),
            new MetadataRequest { Type = MetadataType.Company, Service = service, Credentials = sl.Credentials }));
    }

    [Fact]
    public async Task Field_metadata_of_a_catalog_view_drops_the_company_column_and_adds_the_note()
    {
        var fields = Assert.IsType<FieldMetadataResponse>(await Metadata(MetadataType.Field, "QQ_Customer", Company)).Fields;
        // The catalog view's company column is absent, and Note is appended after NoteID.
        Assert.Equal(["Customer ID", "Name", "Phone", "Balance", "NoteID", "Note"], fields.Select(f => f.Name));
        Assert.False(fields.Single(f => f.Name == "Phone").DefaultField);
        // The last field is Note, whose script looks up the note text by the row's NoteID.
        Assert.Equal("(select sNoteText from sNote where nId = [NoteID])", fields[^1].Script);
    }

    [Fact]
    public async Task Field_metadata_of_a_table_types_columns_by_sql_type()
    {
        var fields = Assert.IsType<FieldMetadataResponse>(await Metadata(MetadataType.Field, "table-Customer", Company)).Fields;
        // The table- prefix asks for a raw table; char columns map to String, the money column to
        // Numeric and the integer columns to Long.
        Assert.Equal(["CustId:String", "Name:String", "CpnyID:String", "Phone:String", "Balance:Numeric", "NoteID:Long", "Hold:Long"], fields.Select(f => f.Field + ":" + f.Type));
        // Removing blank numbers keeps the integer column that holds values and drops the one that is always 0.
        var nonBlank = Assert.IsType<FieldMetadataResponse>(await Metadata(MetadataType.Field, "table-Customer", Company, removeEmptyNumbers: true)).Fields;
        Assert.Equal(["CustId", "Name", "CpnyID", "Phone", "Balance", "NoteID"], nonBlank.Select(f => f.Field));
    }

    [Fact]
    public async Task Table_and_view_metadata_list_the_company_database_objects()
    {
        var tables = Assert.IsType<EntityMetadataResponse>(await Metadata(MetadataType.Table, company: Company)).Entities;
        // Tables come back with the table- prefix in this order; QQ_Customer is both a table entry
        // and the only view.
        Assert.Equal(["table-Both", "table-Customer", "table-GLSetup", "table-Mixed", "table-QQ_Customer", "table-sNote"], tables.Select(t => t.Entity));
        var views = Assert.IsType<EntityMetadataResponse>(await Metadata(MetadataType.View, company: Company)).Entities;
        Assert.Equal(["table-QQ_Customer"], views.Select(t => t.Entity));
    }

    [Fact]
    public async Task Fiscal_periods_come_from_the_company_database_of_the_company()
    {
        var year = Assert.Single(Assert.IsType<FiscalYearMetadataResponse>(await Metadata(MetadataType.FiscalPeriod, company: Company)).FiscalYears);
        // Periods[1] is the second period, February 2024, a leap year, so it ends on the 29th.
        Assert.Equal(("2024", 12, new DateTime(2024, 2, 1), new DateTime(2024, 2, 29)), (year.Name, year.Periods.Count, year.Periods[1].StartDate, year.Periods[1].EndDate));
    }

    [Fact]
    public async Task Search_matches_quoted_and_unquoted_terms_within_the_company()
    {
        // The search string holds two terms: ab, which matches Abbott Inc regardless of case, and
        // the quoted phrase O'Neil Co, kept whole despite its space and apostrophe.
        var request = new SearchRequest
        {
            Service = sl.Service, Credentials = sl.Credentials, Entity = "QQ_Customer", Company = Company, SearchString = "ab \"O'Neil Co\"", MaxRecords = 10,
            SearchFields = [new QueryFieldModel { Name = "Name" }],
            Fields = [new QueryFieldModel { Name = "Customer ID" }, new QueryFieldModel { Name = "Name", Alias = "Customer" },
                new QueryFieldModel { Name = "Note", Script = "(select sNoteText from sNote where nId = [NoteID])" }]
        };
        // The request must pass validation before GetData is called.
        Assert.True(SearchHelper.ValidateRequest(request, out _));
        var response = await SearchHelper.GetData(request);
        Assert.Equal("ok", response.Status);
        // Rows are keyed by alias, so Name appears as Customer; C200 has no note, so its Note is
        // empty.
        Assert.Equal(["C100|Abbott Inc|Pays late", "C200|O'Neil Co|"], response.Data.Select(r => $"{r["Customer ID"]}|{r["Customer"]}|{r["Note"]}"));
    }

    [Fact]
    public void Company_scope_resolves_the_view_and_its_company_column()
    {
        // The connection is to the company database, while SLSYS is passed as the system database
        // name.
        using var connection = sl.Connect("SLAPP");
        string Resolve(string entity, string identity) =>
            CompanyQueryScope.Resolve(connection, "SLSYS", entity, identity) is var s ? s.SqlView + "/" + s.CompanyColumn : null;
        // A catalog entity resolves to its schema-qualified view, while table- entities resolve to
        // the bracketed table name.
        Assert.Equal("dbo.QQ_Customer/CpnyID", Resolve("QQ_Customer", Company));
        Assert.Equal("[QQ_Customer]/CpnyID", Resolve("table-QQ_Customer", Company));
        Assert.Equal("[Customer]/CpnyID", Resolve("table-Customer", Company));
        // An identity with no company ID part resolves the table but yields no company column.
        Assert.Equal("[Customer]/", Resolve("table-Customer", "SLAPP"));
        // Only the leading database segment is dropped, so later colons stay: "DB:01:X" gives
        // "01:X".
        Assert.Equal("01:X", CompanyQueryScope.CompanyId("DB:01:X"));
    }

    [Fact]
    public async Task Company_scope_errors()
    {
        using var connection = sl.Connect("SLAPP");
        void Fails(string entity, string identity, string message) =>
            Assert.Contains(message, Assert.Throws<InvalidOperationException>(() => CompanyQueryScope.Resolve(connection, "SLSYS", entity, identity)).Message);
        // Each entity is set up in the fixture to trip one distinct mapping error, matched by a
        // fragment of its message.
        Fails("QQ_none", Company, "has no valid SQL view");
        Fails("QQ_dup", Company, "multiple QVCatalog mappings");
        Fails("table-Mixed", Company, "conflicting company columns");
        Fails("table-GLSetup", Company, "does not expose catalog company column");
        Fails("table-Both", Company, "ambiguous company columns");
        // The identity ":0060" has an empty database part; it passes validation and fails only
        // when GetData runs.
        var search = new SearchRequest { Service = sl.Service, Credentials = sl.Credentials, Entity = "QQ_Customer", Company = ":0060", SearchString = "ab",
            SearchFields = [new QueryFieldModel { Name = "Name" }], Fields = [new QueryFieldModel { Name = "Name" }] };
        Assert.True(SearchHelper.ValidateRequest(search, out _));
        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => SearchHelper.GetData(search));
        Assert.Equal("SL company identity must contain both database and company ID.", error.Message);
    }
}
