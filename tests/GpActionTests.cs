using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Newtonsoft.Json.Linq;

namespace Backend.Tests;

/// <summary>
/// The action jobs of the GP connector (001) through DynamicsGpConnector, against company TWO on
/// the SQL Server stand-in; then the rules the actions rest on: the definition tree's default
/// values, the note script's options, an error string stopping the run, and the keys returned.
/// </summary>
public class GpActionTests(GpActionDatabase gp) : IClassFixture<GpActionDatabase>
{
    [Fact]
    public async Task Metadata_lists_an_entitys_actions_their_fields_and_return_fields()
    {
        // Every listed action must carry the entity it was asked for, so the list is filtered by
        // entity, not a catalogue of all actions.
        var actions = (await gp.Metadata<ActionMetadataResponse>(MetadataType.Action, "rm-customer")).Actions;
        Assert.Contains(actions, a => a.Action == "rm-customer-note" && a.Entity == "rm-customer");
        Assert.All(actions, a => Assert.Equal("rm-customer", a.Entity));
        Assert.Contains((await gp.Metadata<ActionMetadataResponse>(MetadataType.Action, "srv-rma")).Actions, a => a.Action == "taFSRMAMaster-create" && a.Name == "Create rma");
        Assert.Contains((await gp.Metadata<ActionMetadataResponse>(MetadataType.Action, "srv-rma-line")).Actions, a => a.Action == "taFSRMALine-create" && a.Name == "Create rma line");
        // Inserts report Create and updates Update, as their siblings on the entity do.
        var transfers = (await gp.Metadata<ActionMetadataResponse>(MetadataType.Action, "iv-inventory-transaction")).Actions.Where(a => a.Action.StartsWith("taIVTransfer"));
        // Distinct collapsing to the single value Create shows that every taIVTransfer action on
        // the entity reports the same type.
        Assert.Equal(["Create"], transfers.Select(a => a.Type).Distinct());
        var itemUpdates = (await gp.Metadata<ActionMetadataResponse>(MetadataType.Action, "iv-item")).Actions.Where(a => a.Name.StartsWith("Update"));
        Assert.Equal(["Update"], itemUpdates.Select(a => a.Type).Distinct());
        var fields = (await gp.Metadata<FieldMetadataResponse>(MetadataType.ActionField, "rm-customer", "rm-customer-note")).Fields;
        // The asserted order is exact, so the action fields come back in definition order, not
        // sorted.
        Assert.Equal(["CUSTNMBR", "Note", "Append", "AddDate"], fields.Select(f => f.Field));
        // Return fields: the entity's keys the action takes, or those a lookup can fill.
        var returned = await gp.Metadata<FieldMetadataResponse>(MetadataType.ActionReturnField, "iv-item-price", "iv-item-price-update");
        // The five fields are the item price entity's keys; their order is checked as well as
        // their presence.
        Assert.Equal(["ITEMNMBR", "CURNCYID", "PRCLEVEL", "UOFM", "TOQTY"], returned.Fields.Select(f => f.Field));
        // fa-book-add returns keys it is not given; the return-values test shows a lookup filling
        // them.
        Assert.Equal(["ASSETINDEX", "BOOKINDX"], (await gp.Metadata<FieldMetadataResponse>(MetadataType.ActionReturnField, "fa-book", "fa-book-add")).Fields.Select(f => f.Field));
    }

    [Fact]
    public async Task Procedure_action_sends_the_data_as_parameters_and_returns_the_key()
    {
        var response = await gp.Action("taUpdateCreateCustomerRcd-create", """{"CUSTNMBR":"NEWCUST0001","CUSTNAME":"New Customer","CRLMTAMT":1500.5}""");
        Assert.Equal(("ok", "NEWCUST0001"), (response.Status, response.Data["CUSTNMBR"]));
        // A single row means one procedure call; the decimal 1500.5 sent in JSON reads back
        // unchanged.
        Assert.Equal(["NEWCUST0001|New Customer|1500.5"], gp.Rows("select CUSTNMBR, CUSTNAME, CRLMTAMT from taUpdateCreateCustomerRcd"));
    }

    [Fact]
    public async Task Composite_action_runs_the_header_then_each_line_and_its_lots_with_the_parents_keys()
    {
        var response = await gp.Action("rm-sales-trx-add", """
            {"SOPTYPE":3,"SOPNUMBE":"INV0001","CUSTNMBR":"AARONFIT0001","DOCDATE":"2024-03-01",
             "Lines":[{"ITEMNMBR":"ITEM-A","QUANTITY":2,"LNITMSEQ":16384,"Lots":[{"LOTNUMBR":"L1"}]},{"ITEMNMBR":"ITEM-B","SOPTYPE":2}],
             "Tax":[{"TAXDTLID":"T1"}]}
            """);
        Assert.Equal("ok", response.Status);
        Assert.Equal("3|INV0001", $"{response.Data["SOPTYPE"]}|{response.Data["SOPNUMBE"]}");
        // ITEM-B has no LNITMSEQ in its data and reads back 0, which is also the default of the
        // procedure's @LNITMSEQ.
        Assert.Equal(["3|INV0001|AARONFIT0001"], gp.Rows("select SOPTYPE, SOPNUMBE, CUSTNMBR from taSopHdrIvcInsert where SOPNUMBE = 'INV0001'"));
        // A line's own SOPTYPE gives way to the header's: the line belongs to the header's document.
        Assert.Equal(["3|INV0001|ITEM-A|16384", "3|INV0001|ITEM-B|0"], gp.Rows("select * from SopLines where SOPNUMBE = 'INV0001'"));
        // The lot row combines the header's keys with its parent line's LNITMSEQ 16384. The query
        // has no filter, so no other test may record lots.
        Assert.Equal(["L1|3|INV0001|16384"], gp.Rows("select LOTNUMBR, SOPTYPE, SOPNUMBE, LNITMSEQ from taSopLot"));
        Assert.Equal(["T1|3|INV0001"], gp.Rows("select TAXDTLID, SOPTYPE, SOPNUMBE from taSopLineIvcTaxInsert where SOPNUMBE = 'INV0001'"));
    }

    [Fact]
    public async Task Note_action_writes_a_new_note_then_appends_with_the_date()
    {
        Assert.Equal("ok", (await gp.Action("rm-customer-note", """{"CUSTNMBR":"AARONFIT0001","Note":"First note"}""")).Status);
        // NOTEINDX is numeric(19,5), so Rows prints five decimals. The asserted 6 comes after 5,
        // the only note index in the seeded data.
        Assert.Equal(["6.00000"], gp.Rows("select NOTEINDX from RM00101 where CUSTNMBR = 'AARONFIT0001'"));
        Assert.Equal(["First note"], gp.Rows("select TXTFIELD from SY03900 where NOTEINDX = 6"));

        await gp.Action("rm-customer-note", """{"CUSTNMBR":"AARONFIT0001","Note":"Second note","Append":true,"AddDate":true}""");
        // The stamp is taken from the local clock, so the expected text uses the local date,
        // formatted yyyy-MM-dd.
        var stamp = DateTime.Now.ToString("yyyy-MM-dd");
        // The appended text keeps the old note, adds a CRLF, then the date, an hh:mm time and the
        // new text.
        Assert.Matches($@"^First note\r\n{stamp} \d\d:\d\d Second note$", Assert.Single(gp.Rows("select TXTFIELD from SY03900 where NOTEINDX = 6")));
        // Without Append the note is replaced; the record's existing index is kept.
        await gp.Action("rm-customer-note", """{"CUSTNMBR":"ADAMPARK0001","Note":"Replaced"}""");
        Assert.Equal(["Replaced"], gp.Rows("select TXTFIELD from SY03900 where NOTEINDX = 5"));
        // In a company with no notes yet, the first note gets index 1.
        gp.Run("NOTES", "CREATE TABLE RM00101 (CUSTNMBR char(15), NOTEINDX numeric(19,5)); INSERT INTO RM00101 VALUES ('AARONFIT0001', NULL); CREATE TABLE SY03900 (NOTEINDX numeric(19,5), DATE1 datetime, TIME1 datetime, TXTFIELD text);");
        // The connector is called directly because the fixture's Action helper always sends
        // company TWO.
        await gp.Connector.Action(new ActionRequest { Action = "rm-customer-note", Company = "NOTES", Data = JObject.Parse("""{"CUSTNMBR":"AARONFIT0001","Note":"First note"}"""), Service = gp.Service, Credentials = gp.Credentials });
        // The inner join returns one row only if the customer's NOTEINDX and the note row agree,
        // and that shared index must be 1.
        Assert.Equal(1m, Assert.Single(gp.Run("NOTES", "select r.NOTEINDX from RM00101 r inner join SY03900 n on n.NOTEINDX = r.NOTEINDX")));
    }

    [Fact]
    public async Task Unknown_action_gives_an_error_response()
    {
        var response = await gp.Action("rm-customer-frobnicate", "{}");
        // An unknown action comes back as an error response with Error NotFound rather than as a
        // thrown exception.
        Assert.Equal(("error", "NotFound"), (response.Status, response.Error));
    }

    [Fact]
    public async Task Defaults_constant_overrides_the_caller_sql_script_prices_and_ignored_fields_stay_out()
    {
        // The caller's UpdateIfExists false must be replaced by the definition's constant, read
        // back below as 1.
        await gp.Action("iv-item-price-update", """{"ITEMNMBR":"ITEM-C","CURNCYID":"Z-US$","PRCLEVEL":"RETAIL","UOFM":"Each","TOQTY":999,"Price":120,"UpdateIfExists":false}""");
        await gp.Action("iv-item-price-add", """{"ITEMNMBR":"ITEM-A","CURNCYID":"Z-US$","PRCLEVEL":"RETAIL","UOFM":"Each","TOQTY":999,"Price":45.5}""");
        // Markup on current cost for ITEM-C (120 over 100 = 20%), the price itself for ITEM-A.
        Assert.Equal(["ITEM-C|1|20", "ITEM-A||45.5"], gp.Rows("select ITEMNMBR, UpdateIfExists, UOMPRICE from taIVCreateItemPriceListLine"));
        // Price and Percent feed the price script but never appear as columns of the recording
        // table.
        Assert.DoesNotContain(gp.Rows("select name from sys.columns where object_id = OBJECT_ID('taIVCreateItemPriceListLine')"), c => c is "Price" or "Percent");
    }

    [Fact]
    public async Task Error_string_of_a_procedure_stops_the_run_and_is_returned()
    {
        var response = await gp.Action("rm-sales-trx-add", """
            {"SOPTYPE":3,"SOPNUMBE":"INV0002","Lines":[{"ITEMNMBR":"GOOD"},{"ITEMNMBR":"BAD"},{"ITEMNMBR":"NEVER"}],"Tax":[{"TAXDTLID":"T2"}]}
            """);
        // Error names the procedure that failed and ErrorDescription carries its oErrString.
        Assert.Equal(("error", "taSopLineIvcInsert", "Item number does not exist"), (response.Status, response.Error, response.ErrorDescription));
        // A failed run returns no key data, even though the header was already recorded.
        Assert.Null(response.Data);
        // The header ran before its lines; the line before the failing one stays done, later nodes never run.
        Assert.Single(gp.Rows("select SOPNUMBE from taSopHdrIvcInsert where SOPNUMBE = 'INV0002'"));
        Assert.Equal(["GOOD"], gp.Rows("select ITEMNMBR from SopLines where SOPNUMBE = 'INV0002'"));
        // The tax node follows the lines, so the failure on line BAD keeps it from running at all.
        Assert.Empty(gp.Rows("select * from taSopLineIvcTaxInsert where SOPNUMBE = 'INV0002'"));

        // The same error handling applies to a plain single-procedure action as to composite ones.
        var plain = await gp.Action("taDeleteCustomerRcd", """{"CUSTNMBR":"BAD"}""");
        Assert.Equal(("error", "Customer does not exist"), (plain.Status, plain.ErrorDescription));
        // The procedure leaves oErrString empty for any customer other than BAD, so the call
        // succeeds.
        Assert.Equal("ok", (await gp.Action("taDeleteCustomerRcd", """{"CUSTNMBR":"AARONFIT0001"}""")).Status);
    }

    [Fact]
    public async Task Return_values_fill_keys_from_a_lookup_on_all_match_fields_and_from_the_account_number()
    {
        // Matching on ASSETID alone would find two TRUCK assets. With suffix 2 it finds only
        // ASSETINDEX 2, and book TAX gives BOOKINDX 2.
        var book = await gp.Action("fa-book-add", """{"ASSETID":"TRUCK","ASSETIDSUF":2,"BOOKID":"TAX"}""");
        Assert.Equal(("2", "2"), (book.Data["ASSETINDEX"].ToString(), book.Data["BOOKINDX"].ToString()));
        // The account number 000-1100-00 appears once in GL00105, with index 33.
        Assert.Equal("33", (await gp.Action("gl-account-add", """{"ACTNUMST":"000-1100-00"}""")).Data["ACTINDX"].ToString());
        // An account number with two indexes is ambiguous: no index is returned.
        Assert.Empty((await gp.Action("gl-account-add", """{"ACTNUMST":"000-1200-00"}""")).Data);
    }
}
