/*
 * Builds the catalogue of fields that can be reported for a sales transaction line, and returns it
 * as a FieldMetadataResponse. GetFields creates a new list on every call, so no state is shared
 * between calls. Each entry names either a source and column, or, when the source is empty, a SQL
 * Script that derives the value. List entries carry numeric codes with display labels. Percent
 * scripts divide by 10000.0, so a stored MINPYPCT of 1250 becomes 0.125. The version string is
 * used only to decide whether seven extra email fields join the fixed list before the five
 * SOP10106 user-defined fields are added at the end.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;

/// <summary>
/// Metadata for Sales Transaction Lines (i.e. e.SOP10200)
/// </summary>
public static partial class SalesTransactionLine
{
    /// <summary>
    /// Returns the sales line metadata
    /// </summary>
    /// <param name="version">The company database version</param>
    public static FieldMetadataResponse GetFields(string version)
    {

        // Builds the fixed field list shared by every database version. Entries take their values
        // from the line view svSOPLine, the header view svSOPTrx, the item master IV00101, the
        // customer master RM00101 and its summary RM00103, and the SOP10106 user-defined table.
        // Entries with an empty source name have no column of their own. They carry a SQL Script
        // and must have ScriptLanguage set to SQL.
        var fields = new List<FieldMetadata>()
        {
            new FieldMetadata("svSOPLine", "SOPTYPE", "SOP type", FieldType.List, 1, true) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Order"), new FieldListItemMetadata(3, "Invoice"), new FieldListItemMetadata(4, "Return"), new FieldListItemMetadata(5, "Back order"), new FieldListItemMetadata(6, "Fulfillment order") } },

            new FieldMetadata("svSOPLine", "SOPNUMBE", "SOP number", FieldType.String, 2, true),

            new FieldMetadata("svSOPTrx", "CUSTNMBR", "Customer ID", FieldType.String, true),

            new FieldMetadata("svSOPLine", "ITEMNMBR", "Item number", FieldType.String, true),

            new FieldMetadata("svSOPLine", "ITEMDESC", "Item description", FieldType.String, true),

            new FieldMetadata("svSOPLine", "UNITCOST", "Unit cost", FieldType.Currency, true),

            new FieldMetadata("svSOPLine", "UNITPRCE", "Unit price", FieldType.Currency, true),

            new FieldMetadata("svSOPLine", "QUANTITY", "Quantity", FieldType.Quantity, true),

            new FieldMetadata("svSOPLine", "EXTDCOST", "Extended cost", FieldType.Currency, true),

            new FieldMetadata("svSOPLine", "XTNDPRCE", "Extended price", FieldType.Currency, true),

            new FieldMetadata("svSOPLine", "ACTLSHIP", "Actual ship date", FieldType.Date, false),

            new FieldMetadata("svSOPLine", "BKTSLSAM", "Backout sales amount", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "BSIVCTTL", "Based on invoice total", FieldType.Boolean, false),

            new FieldMetadata("svSOPLine", "BRKFLD1", "Break field 1", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPLine", "BRKFLD2", "Break field 2", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPLine", "BRKFLD3", "Break field 3", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPLine", "COMMNTID", "Comment ID", FieldType.String, false),

            new FieldMetadata("", "COGS account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svSOPLine.CSLSINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("svSOPLine", "CURRNIDX", "Currency index", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("", "Damaged account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svSOPLine.DMGDINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("svSOPLine", "DISCSALE", "Discount available Sales", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "DROPSHIP", "Drop ship", FieldType.Boolean, false),

            new FieldMetadata("svSOPLine", "EXTQTYAL", "Existing quantity available", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "EXTQTYSEL", "Existing quantity selected", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "FUFILDAT", "Fulfillment date", FieldType.Date, false),

            new FieldMetadata("", "In service account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svSOPLine.INSRINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "In use account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svSOPLine.INUSINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Inventory account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svSOPLine.INVINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("svSOPLine", "ITMTSHID", "Item tax schedule ID", FieldType.String, false),

            new FieldMetadata("svSOPLine", "LNITMSEQ", "Line Item Sequence", FieldType.Integer, 4, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPLine", "CMPNTSEQ", "Component Sequence", FieldType.Integer, 3, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPLine", "LOCNCODE", "Location code", FieldType.String, false),

            new FieldMetadata("svSOPLine", "MRKDNAMT", "Markdown amount", FieldType.Currency, false),

            new FieldMetadata("", "Markdown account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svSOPLine.MKDNINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("svSOPLine", "NONINVEN", "Non inventoried item", FieldType.Boolean, false),

            new FieldMetadata("svSOPLine", "ORBKTSLS", "Originating backout sales amount", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "ORDAVSLS", "Originating discount available Sales", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "OREXTCST", "Originating extended cost", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "OXTNDPRC", "Originating extended price", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "ORMRKDAM", "Originating markdown amount", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "OREPRICE", "Originating remaining price", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "ORTAXAMT", "Originating tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "OTAXTAMT", "Originating taxable tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "ORTDISAM", "Originating trade discount amount", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "ORUNTCST", "Originating unit cost", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "ORUNTPRC", "Originating unit price", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "PRCLEVEL", "Price level", FieldType.String, false),

            new FieldMetadata("svSOPLine", "ATYALLOC", "Quantity allocated", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYCANCE", "Quantity canceled", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYCANOT", "Quantity canceled other", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYDMGED", "Quantity damaged", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYFULFI", "Quantity fulfilled", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYBSUOM", "Quantity in base U of M", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYINSVC", "Quantity in service", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYINUSE", "Quantity in use", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYONHND", "Quantity on hand", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYORDER", "Quantity ordered", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYPRBAC", "Quantity previously back ordered", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYPRBOO", "Quantity previously BO on order", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYPRINV", "Quantity previously invoiced", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYPRORD", "Quantity previously ordered", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYPRVRECVD", "Quantity previously received", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYRECVD", "Quantity received", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYREMAI", "Quantity remaining", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYREMBO", "Quantity remaining on BO", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYRTRND", "Quantity returned", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYSLCTD", "Quantity selected", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYTBAOR", "Quantity to back order", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYTOINV", "Quantity to invoice", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "QTYTORDR", "Quantity to order", FieldType.Quantity, false),

            new FieldMetadata("svSOPLine", "REMPRICE", "Remaining price", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "ReqShipDate", "Requested ship date", FieldType.Date, false),

            new FieldMetadata("", "Returns account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svSOPLine.RTNSINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Sales account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svSOPLine.SLSINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("svSOPLine", "SALSTERR", "Sales territory", FieldType.String, false),

            new FieldMetadata("svSOPLine", "SLPRSNID", "Salesperson ID", FieldType.String, false),

            new FieldMetadata("svSOPLine", "SHIPMTHD", "Shipping method", FieldType.String, false),

            new FieldMetadata("svSOPLine", "SOPLNERR", "SOP line errors", FieldType.String, false),

            new FieldMetadata("svSOPLine", "TAXAMNT", "Tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "TXBTXAMT", "Taxable tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "TRDISAMT", "Trade discount amount", FieldType.Currency, false),

            new FieldMetadata("svSOPLine", "TRXSORCE", "Transaction source", FieldType.String, false),

            new FieldMetadata("svSOPLine", "UOFM", "U of M", FieldType.String, false),

            new FieldMetadata("SOP10200", "QTYONPO", "Quantity on PO", FieldType.Quantity, false),

            new FieldMetadata("IV00101", "NOTEINDX", "Note index from item master", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("", "Note from item master", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = IV00101.NOTEINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("IV00101", "ITMSHNAM", "Item short name", FieldType.String, false),

            new FieldMetadata("IV00101", "ITMGEDSC", "Item generic description", FieldType.String, false),

            new FieldMetadata("IV00101", "STNDCOST", "Standard cost", FieldType.Currency, false),

            new FieldMetadata("IV00101", "CURRCOST", "Current cost", FieldType.Currency, false),

            new FieldMetadata("", "Decimal places quantities from item master", FieldType.Integer, false) { Script = "IV00101.DECPLQTY - 1", ScriptLanguage = ScriptLanguage.SQL.ToString(), SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("", "Decimal places currency from item master", FieldType.Integer, false) { Script = "IV00101.DECPLCUR - 1", ScriptLanguage = ScriptLanguage.SQL.ToString(), SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("IV00101", "ITMTSHID", "Item tax schedule ID from item master", FieldType.String, false),

            new FieldMetadata("", "Inventory account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVIVINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Inventory offset account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVIVOFIX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "COGS account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVCOGSIX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Sales account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVSLSIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Sales discounts account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVSLDSIX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Sales returns account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVSLRNIX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "In use account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVINUSIX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "In service account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVINSVIX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Damaged account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVDMGIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Variances account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVVARIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Drop ship account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.DPSHPIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Purchase price variance account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.PURPVIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Inventory returns account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVRETIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Assembly variance account number from item master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.ASMVRIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("IV00101", "ITMCLSCD", "Item class code", FieldType.String, false),

            new FieldMetadata("IV00101", "LOTTYPE", "Lot type", FieldType.String, false),

            new FieldMetadata("IV00101", "KPERHIST", "Keep period history", FieldType.Boolean, false),

            new FieldMetadata("IV00101", "KPTRXHST", "Keep transaction history", FieldType.Boolean, false),

            new FieldMetadata("IV00101", "KPCALHST", "Keep calendar history", FieldType.Boolean, false),

            new FieldMetadata("IV00101", "KPDSTHST", "Keep distribution history", FieldType.Boolean, false),

            new FieldMetadata("IV00101", "ALWBKORD", "Allow back orders", FieldType.Boolean, false),

            new FieldMetadata("IV00101", "UOMSCHDL", "U of M schedule", FieldType.String, false),

            new FieldMetadata("IV00101", "ALTITEM1", "Alternate item 1", FieldType.String, false),

            new FieldMetadata("IV00101", "ALTITEM2", "Alternate item 2", FieldType.String, false),

            new FieldMetadata("IV00101", "USCATVLS_1", "User category value 1", FieldType.String, false),

            new FieldMetadata("IV00101", "USCATVLS_2", "User category value 2", FieldType.String, false),

            new FieldMetadata("IV00101", "USCATVLS_3", "User category value 3", FieldType.String, false),

            new FieldMetadata("IV00101", "USCATVLS_4", "User category value 4", FieldType.String, false),

            new FieldMetadata("IV00101", "USCATVLS_5", "User category value 5", FieldType.String, false),

            new FieldMetadata("IV00101", "USCATVLS_6", "User category value 6", FieldType.String, false),

            new FieldMetadata("IV00101", "MSTRCDTY", "Master record type", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("IV00101", "MODIFDT", "Modified date from item master", FieldType.Date, false),

            new FieldMetadata("IV00101", "CREATDDT", "Created date from item master", FieldType.Date, false),

            new FieldMetadata("IV00101", "WRNTYDYS", "Warranty days", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("IV00101", "PRCLEVEL", "Price level from item master", FieldType.String, false),

            new FieldMetadata("", "COGS inflation account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.CGSINFLX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "COGS monetary correction account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.CGSMCIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Inventory inflation account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVINFIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Inventory monetary correction account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.INVMCIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("IV00101", "ITEMCODE", "Item code from item master", FieldType.String, false),

            new FieldMetadata("IV00101", "LASTGENSN", "Last generated serial number", FieldType.String, false),

            new FieldMetadata("IV00101", "PriceGroup", "Price group", FieldType.String, false),

            new FieldMetadata("", "Purch inflation account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.PINFLIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Purch monetary correction account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.PURMCIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("IV00101", "PRCHSUOM", "Purchasing U of M", FieldType.String, false),

            new FieldMetadata("IV00101", "SELNGUOM", "Selling U of M", FieldType.String, false),

            new FieldMetadata("IV00101", "TCC", "Tax commodity code", FieldType.String, false),

            new FieldMetadata("", "Unrealized purchase price variance account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.UPPVIDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("IV00101", "LOCNCODE", "Location code from item master", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "ORIGNUMB", "Original number", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "DOCID", "Document ID", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "DOCDATE", "Document date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "GLPOSTDT", "GL posting date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "QUOTEDAT", "Quote date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "QUOEXPDA", "Quote expiration date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "ORDRDATE", "Order date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "INVODATE", "Invoice date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "BACKDATE", "Back order date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "RETUDATE", "Return date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "ReqShipDate", "Requested ship date from sales transaction", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "FUFILDAT", "Fulfillment date from sales transaction", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "ACTLSHIP", "Actual ship date from sales transaction", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "DISCDATE", "Discount date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "DUEDATE", "Due date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "DTLSTREP", "Date last repeated", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "DSTBTCH1", "Destination batch 1", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "DSTBTCH2", "Destination batch 2", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "USDOCID1", "Use document ID 1", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "USDOCID2", "Use document ID 2", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "DISCFRGT", "Discount available freight", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "DISCMISC", "Discount available misc", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "DISAVAMT", "Discount available amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "DISCRTND", "Discount returned", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "DISTKNAM", "Discount taken amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "DSCDLRAM", "Discount amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "DISAVTKN", "Discount Available Taken", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "PYMTRMID", "Payment terms ID", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "PRCLEVEL", "Price level from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "LOCNCODE", "Location code from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "BCHSOURC", "Batch source", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "BACHNUMB", "Batch number", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "CUSTNAME", "Customer name", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "CSTPONBR", "Customer PO number", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "PROSPECT", "Prospect", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "MSTRNUMB", "Master number", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPTrx", "PCKSLPNO", "Packing slip number", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "PICTICNU", "Picking ticket number", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "MRKDNAMT", "Markdown amount from sales transaction", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "PRBTADCD", "Primary bill to address code", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "PRSTADCD", "Primary ship to address code from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "CNTCPRSN", "Contact person from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "ShipToName", "Ship to name from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "ADDRESS1", "Address 1 from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "ADDRESS2", "Address 2 from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "CITY", "City from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "STATE", "State from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "ZIPCODE", "Zip Code from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "COUNTRY", "Country from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "PHNUMBR1", "Phone number 1 from sales transaction", FieldType.Phone, false),

            new FieldMetadata("svSOPTrx", "PHNUMBR2", "Phone number 2 from sales transaction", FieldType.Phone, false),

            new FieldMetadata("svSOPTrx", "FAXNUMBR", "Fax number from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "COMMAMNT", "Commission amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "CMMSLAMT", "Commission sale amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "NCOMAMNT", "Non-commissioned amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "SHIPMTHD", "Shipping method from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "SUBTOTAL", "Subtotal", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "REMSUBTO", "Remaining subtotal", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "EXTDCOST", "Extended cost from sales transaction", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "FRTAMNT", "Freight amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "MISCAMNT", "Misc amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "TAXEXMT1", "Tax exempt 1", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "TAXEXMT2", "Tax exempt 2", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "TXRGNNUM", "Tax registration number", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "TAXSCHID", "Tax schedule ID from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "FRTSCHID", "Freight schedule ID", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "MSCSCHID", "Misc schedule ID", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "MSCTXAMT", "Misc tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "BKTFRTAM", "Backout freight amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "BKTMSCAM", "Backout misc amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "BCKTXAMT", "Backout tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "TXBTXAMT", "Taxable tax amount from sales transaction", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "TAXAMNT", "Tax amount from sales transaction", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "DOCAMNT", "Document amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "PYMTRCVD", "Payment received", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "DEPRECVD", "Deposit received", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "CODAMNT", "COD amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ACCTAMNT", "Account amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "SALSTERR", "Sales territory from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "SLPRSNID", "Salesperson ID from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "UPSZONE", "UPS zone", FieldType.String, false),

            new FieldMetadata("SOP10106", "USRDAT01", "User defined date 1", FieldType.Date, false),

            new FieldMetadata("SOP10106", "USRDAT02", "User defined date 2", FieldType.Date, false),

            new FieldMetadata("SOP10106", "USRTAB01", "User defined table 1", FieldType.String, false),

            new FieldMetadata("SOP10106", "USRTAB09", "User defined table 2", FieldType.String, false),

            new FieldMetadata("SOP10106", "USRTAB03", "User defined table 3", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "TRXSORCE", "Transaction source from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "COMMNTID", "Comment ID from sales transaction", FieldType.String, false),

            new FieldMetadata("SOP10106", "COMMENT_1", "Comment 1", FieldType.String, false),

            new FieldMetadata("SOP10106", "COMMENT_2", "Comment 2", FieldType.String, false),

            new FieldMetadata("SOP10106", "COMMENT_3", "Comment 3", FieldType.String, false),

            new FieldMetadata("SOP10106", "COMMENT_4", "Comment 4", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "REFRENCE", "Reference", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "POSTEDDT", "Posted date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "PTDUSRID", "Posted user ID", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "USER2ENT", "User to enter", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "CREATDDT", "Created date from sales transaction", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "MODIFDT", "Modified date from sales transaction", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "ORDAVFRT", "Originating discount available freight", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORDAVMSC", "Originating discount available misc", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORDAVAMT", "Originating discount available amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORDISRTD", "Originating discount returned", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORDISTKN", "Originating discount taken amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORDDLRAT", "Originating discount amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORDATKN", "Originating discount available taken", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORMRKDAM", "Originating markdown amount from sales transaction", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "OCOMMAMT", "Originating commission amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORCOSAMT", "Originating commission sales amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORNCMAMT", "Originating non-commissioned amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORTDISAM", "Originating trade discount amount from sales transaction", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORSUBTOT", "Originating subtotal", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "OREMSUBT", "Originating remaining subtotal", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "OREXTCST", "Originating extended cost from sales transaction", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORFRTAMT", "Originating freight amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORMISCAMT", "Originating misc amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "BSIVCTTL", "Based on invoice total from sales transaction", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "ORFRTTAX", "Originating freight tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORMSCTAX", "Originating misc tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORBKTFRT", "Originating backout freight amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORBKTMSC", "Originating backout misc amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "OBTAXAMT", "Originating backout tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "OTAXTAMT", "Originating taxable tax amount from sales transaction", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORTAXAMT", "Originating tax amount from sales transaction", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ECTRX", "EC Transaction", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "ORDOCAMT", "Originating document amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORPMTRVD", "Originating payment received", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORDEPRVD", "Originating deposit received", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORCODAMT", "Originating COD amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "ORACTAMT", "Originating account amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "CURNCYID", "Currency ID", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "RATETPID", "Rate type ID", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "EXGTBLID", "Exchange table ID", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "XCHGRATE", "Exchange rate", FieldType.Quantity, false) { DecimalPlaces = 5, SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPTrx", "DENXRATE", "Denomination exchange rate", FieldType.Quantity, false) { DecimalPlaces = 5, SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPTrx", "EXCHDATE", "Exchange date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "Tax_Date", "Tax date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "REPTING", "Repeating", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "TIMEREPD", "Times repeated", FieldType.Integer, false),

            new FieldMetadata("svSOPTrx", "TIMETREP", "Times to repeat", FieldType.Integer, false),

            new FieldMetadata("svSOPTrx", "DYSTINCR", "Days to increment", FieldType.Integer, false),

            new FieldMetadata("svSOPTrx", "TXENGCLD", "Tax engine called", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "FRTTXAMT", "Freight tax amount", FieldType.Currency, false),

            new FieldMetadata("svSOPTrx", "TIMESPRT", "Times printed", FieldType.Integer, false),

            new FieldMetadata("svSOPTrx", "NOTEINDX", "Note index from sales transaction", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("", "Note from sales transaction", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svSOPTrx.NOTEINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Business object key", FieldType.String, false) { Script = @"CASE     WHEN svSOPLine.ASI_Document_Status = 0     THEN '0\Sales\Sales Order Line\'         + CAST(svSOPLine.SOPTYPE AS VARCHAR(10)) + '~'         + RTRIM(LTRIM(svSOPLine.SOPNUMBE)) + '\~'         + CAST(ISNULL(svSOPLine.CMPNTSEQ, 0) AS VARCHAR(10)) + '~'         + CAST(svSOPLine.LNITMSEQ AS VARCHAR(20))    ELSE '0\Sales\Sales Order Line History\'         + CAST(svSOPLine.SOPTYPE AS VARCHAR(10)) + '~'         + LTRIM(RTRIM(svSOPLine.SOPNUMBE)) + '\~'         + CAST(ISNULL(svSOPLine.CMPNTSEQ, 0) AS VARCHAR(10)) + '~'         + CAST(svSOPLine.LNITMSEQ AS VARCHAR(20))END", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("svSOPTrx", "CURRNIDX", "Currency index from sales transaction", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPTrx", "TIME1", "Exchange time", FieldType.Time, false),

            new FieldMetadata("svSOPTrx", "SOPHDRE1", "SOP header errors 1", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "SOPHDRE2", "SOP header errors 2", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "SOPHDRFL", "SOP header Flags", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "SOPLNERR", "SOP line Errors from sales transaction", FieldType.String, false),

            new FieldMetadata("SOP10100", "SOPMCERR", "SOP multicompany posting error messages", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "ADDRESS3", "Address 3 from sales transaction", FieldType.String, false),

            new FieldMetadata("RM00101", "CUSTNAME", "Customer name from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "CUSTCLAS", "Customer class", FieldType.String, false),

            new FieldMetadata("RM00101", "CPRCSTNM", "Corporate customer ID", FieldType.String, false),

            new FieldMetadata("RM00101", "CNTCPRSN", "Contact person from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "STMTNAME", "Statement name", FieldType.String, false),

            new FieldMetadata("RM00101", "SHRTNAME", "Short name", FieldType.String, false),

            new FieldMetadata("RM00101", "ADRSCODE", "Address code from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "UPSZONE", "UPS zone from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "SHIPMTHD", "Shipping method from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "TAXSCHID", "Tax schedule ID from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "ADDRESS1", "Address 1 from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "ADDRESS2", "Address 2 from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "ADDRESS3", "Address 3 from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "COUNTRY", "Country from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "CITY", "City from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "STATE", "State from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "ZIP", "Zip from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "PHONE1", "Phone 1 from customer master", FieldType.Phone, false),

            new FieldMetadata("RM00101", "PHONE2", "Phone 2 from customer master", FieldType.Phone, false),

            new FieldMetadata("RM00101", "FAX", "Fax from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "PRBTADCD", "Primary bill to address code from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "PRSTADCD", "Primary ship to address code from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "STADDRCD", "Statement address code", FieldType.String, false),

            new FieldMetadata("RM00101", "SLPRSNID", "Salesperson ID from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "CHEKBKID", "Checkbook ID", FieldType.String, false),

            new FieldMetadata("RM00101", "PYMTRMID", "Payment terms ID from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "CRLMTAMT", "Credit limit amount", FieldType.Currency, false),

            new FieldMetadata("RM00101", "CRLMTPER", "Credit limit period", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("RM00101", "CRLMTPAM", "Credit limit period amount", FieldType.Currency, false),

            new FieldMetadata("RM00101", "CURNCYID", "Currency ID from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "RATETPID", "Rate type ID from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "PRCLEVEL", "Price level from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "MINPYDLR", "Minimum payment amount", FieldType.Currency, false),

            new FieldMetadata("RM00101", "FINCHDLR", "Finance charge amount", FieldType.Currency, false),

            new FieldMetadata("RM00101", "MXWROFAM", "Max writeoff amount", FieldType.Currency, false),

            new FieldMetadata("RM00101", "COMMENT1", "Comment 1 from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "COMMENT2", "Comment 2 from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "USERDEF1", "User defined 1 from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "USERDEF2", "User defined 2 from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "TAXEXMT1", "Tax exempt 1 from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "TAXEXMT2", "Tax exempt 2 from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "TXRGNNUM", "Tax registration number from customer master", FieldType.String, false),

            new FieldMetadata("RM00101", "BANKNAME", "Bank name", FieldType.String, false),

            new FieldMetadata("RM00101", "BNKBRNCH", "Bank branch", FieldType.String, false),

            new FieldMetadata("RM00101", "SALSTERR", "Sales territory from customer master", FieldType.String, false),

            new FieldMetadata("", "Cash account number from customer master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMCSHACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Accounts receivable account number from customer master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMARACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Sales account number from customer master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMSLSACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Inventory account number from customer master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMIVACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "COGS account number from customer master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMCOSACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Discounts taken account number from customer master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMTAKACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Discounts available account number from customer master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMAVACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Finance charge account number from customer master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMFCGACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Writeoff account number from customer master", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMWRACC),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("RM00101", "FRSTINDT", "First invoice date", FieldType.Date, false),

            new FieldMetadata("RM00101", "INACTIVE", "Inactive", FieldType.Boolean, false),

            new FieldMetadata("RM00101", "HOLD", "Hold", FieldType.Boolean, false),

            new FieldMetadata("RM00101", "CRCARDID", "Credit card ID", FieldType.String, false),

            new FieldMetadata("RM00101", "CCRDXPDT", "Credit card expiry date", FieldType.Date, false),

            new FieldMetadata("RM00101", "KPDSTHST", "Keep distribution history from customer master", FieldType.Boolean, false),

            new FieldMetadata("RM00101", "KPCALHST", "Keep calendar history from customer master", FieldType.Boolean, false),

            new FieldMetadata("RM00101", "KPERHIST", "Keep period history from customer master", FieldType.Boolean, false),

            new FieldMetadata("RM00101", "KPTRXHST", "Keep transaction history from customer master", FieldType.Boolean, false),

            new FieldMetadata("RM00101", "NOTEINDX", "Note index from customer master", FieldType.Quantity, false) { DecimalPlaces = 0, SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("", "Note from customer master", FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = RM00101.NOTEINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("RM00101", "CREATDDT", "Created date from customer master", FieldType.Date, false),

            new FieldMetadata("RM00101", "MODIFDT", "Modified date from customer master", FieldType.Date, false),

            new FieldMetadata("RM00103", "TNSFCLIF", "Total amount of NSF checks - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "NONSFLIF", "Number of NSF checks - life", FieldType.Integer, false),

            new FieldMetadata("RM00103", "CUSTBLNC", "Customer balance", FieldType.Currency, false),

            new FieldMetadata("RM00103", "AGPERAMT_1", "Aging period amount 1", FieldType.Currency, false),

            new FieldMetadata("RM00103", "AGPERAMT_2", "Aging period amount 2", FieldType.Currency, false),

            new FieldMetadata("RM00103", "AGPERAMT_3", "Aging period amount 3", FieldType.Currency, false),

            new FieldMetadata("RM00103", "AGPERAMT_4", "Aging period amount 4", FieldType.Currency, false),

            new FieldMetadata("RM00103", "AGPERAMT_5", "Aging period amount 5", FieldType.Currency, false),

            new FieldMetadata("RM00103", "AGPERAMT_6", "Aging period amount 6", FieldType.Currency, false),

            new FieldMetadata("RM00103", "AGPERAMT_7", "Aging period amount 7", FieldType.Currency, false),

            new FieldMetadata("RM00103", "LASTAGED", "Last aged", FieldType.Date, false),

            new FieldMetadata("RM00103", "LSTNSFCD", "Last NSF check date", FieldType.Date, false),

            new FieldMetadata("RM00103", "LPYMTAMT", "Last payment amount", FieldType.Currency, false),

            new FieldMetadata("RM00103", "LASTPYDT", "Last payment date", FieldType.Date, false),

            new FieldMetadata("RM00103", "LSTTRXDT", "Last transaction date", FieldType.Date, false),

            new FieldMetadata("RM00103", "LSTTRXAM", "Last transaction amount", FieldType.Currency, false),

            new FieldMetadata("RM00103", "LSTFCHAM", "Last finance charge amount", FieldType.Currency, false),

            new FieldMetadata("RM00103", "UPFCHYTD", "Unpaid finance charges - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "AVDTPLYR", "Average days to pay - last year", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Minimum.ToString() },

            new FieldMetadata("RM00103", "AVDTPLIF", "Average days to pay - life", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Minimum.ToString() },

            new FieldMetadata("RM00103", "AVGDTPYR", "Average days to pay - year to date", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Minimum.ToString() },

            new FieldMetadata("RM00103", "NUMADTPL", "Number of ADTP documents - life", FieldType.Integer, false),

            new FieldMetadata("RM00103", "NUMADTPY", "Number of ADTP documents - year to date", FieldType.Integer, false),

            new FieldMetadata("RM00103", "NUMADTPR", "Number of ADTP documents - last year", FieldType.Integer, false),

            new FieldMetadata("RM00103", "TDTKNYTD", "Total discounts taken - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TDTKNLYR", "Total discounts taken - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TDTKNLTD", "Total discounts taken - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TDISAYTD", "Total discounts available - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "RETAINAG", "Retainage", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TNSFCYTD", "Total amount of NSF checks - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "NONSFYTD", "Number of NSF checks - year to date", FieldType.Integer, false),

            new FieldMetadata("RM00103", "UNPSTDSA", "Unposted sales amount", FieldType.Currency, false),

            new FieldMetadata("RM00103", "UNPSTDCA", "Unposted cash amount", FieldType.Currency, false),

            new FieldMetadata("RM00103", "UNPSTOSA", "Unposted other sales amount", FieldType.Currency, false),

            new FieldMetadata("RM00103", "UNPSTOCA", "Unposted other cash amount", FieldType.Currency, false),

            new FieldMetadata("RM00103", "NCSCHPMT", "Non current scheduled payments", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TTLSLYTD", "Total sales - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TTLSLLTD", "Total sales - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TTLSLLYR", "Total sales - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TCOSTYTD", "Total costs - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TCOSTLTD", "Total costs - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TCOSTLYR", "Total costs - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TCSHRYTD", "Total cash received - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TCSHRLTD", "Total cash received - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TCSHRLYR", "Total cash received - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TFNCHYTD", "Total finance charges - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TFNCHLTD", "Total finance charges - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TFNCHLYR", "Total finance charges - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "FNCHCYTD", "Finance charges - calendar year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "FNCHLYRC", "Finance charges - last calendar year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TBDDTYTD", "Total bad debt - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TBDDTLYR", "Total bad debt - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TBDDTLTD", "Total bad debt - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TWVFCYTD", "Total waived finance charges - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TWVFCLTD", "Total waived finance charges - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TWVFCLYR", "Total waived finance charges LYR", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TWROFYTD", "Total writeoffs - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TWROFLTD", "Total writeoffs - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TWROFLYR", "Total writeoffs - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TTLINYTD", "Total number of invoices - year to date", FieldType.Integer, false),

            new FieldMetadata("RM00103", "TTLINLTD", "Total number of invoices - life", FieldType.Integer, false),

            new FieldMetadata("RM00103", "TTLINLYR", "Total number of invoices - last year", FieldType.Integer, false),

            new FieldMetadata("RM00103", "TTLFCYTD", "Total number of finance charges - year to date", FieldType.Integer, false),

            new FieldMetadata("RM00103", "TTLFCLTD", "Total number of finance charges - life", FieldType.Integer, false),

            new FieldMetadata("RM00103", "TTLFCLYR", "Total number of finance charges - last year", FieldType.Integer, false),

            new FieldMetadata("RM00103", "WROFSLIF", "Write offs - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "WROFSLYR", "Write offs - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "WROFSYTD", "Write offs - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "HIBALLYR", "High balance - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "HIBALYTD", "High balance - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00103", "HIBALLTD", "High balance - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "LASTSTDT", "Last statement date", FieldType.Date, false),

            new FieldMetadata("RM00103", "LSTSTAMT", "Last statement amount", FieldType.Currency, false),

            new FieldMetadata("RM00103", "DEPRECV", "Deposits received", FieldType.Currency, false),

            new FieldMetadata("RM00103", "ONORDAMT", "On order amount", FieldType.Currency, false),

            new FieldMetadata("RM00101", "Revalue_Customer", "Revalue customer", FieldType.Boolean, false),

            new FieldMetadata("RM00101", "FINCHID", "Finance charge ID", FieldType.String, false),

            new FieldMetadata("RM00101", "GOVCRPID", "Governmental corporate ID", FieldType.String, false),

            new FieldMetadata("RM00101", "GOVINDID", "Governmental individual ID", FieldType.String, false),

            new FieldMetadata("RM00101", "DISGRPER", "Discount grace period", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("RM00101", "DOCFMTID", "Document format ID", FieldType.String, false),

            new FieldMetadata("RM00101", "DUEGRPER", "Due date grace period", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("RM00101", "PHONE3", "Phone 3 from customer master", FieldType.Phone, false),

            new FieldMetadata("RM00103", "TTLRTLTD", "Total returns - life", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TTLRTLYR", "Total returns - last year", FieldType.Currency, false),

            new FieldMetadata("RM00103", "TTLRTYTD", "Total returns - year to date", FieldType.Currency, false),

            new FieldMetadata("RM00101", "SHIPCOMPLETE", "Ship complete document from customer master", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "APLYWITH", "Apply withholding", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "CORRCTN", "Correction", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "DOCNCORR", "Document number corrected from sales transaction", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "PHONE3", "Phone 3 from sales transaction", FieldType.Phone, false),

            new FieldMetadata("svSOPTrx", "SALEDATE", "Sale date", FieldType.Date, false),

            new FieldMetadata("svSOPTrx", "SEQNCORR", "Sequence number corrected", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPTrx", "SHPPGDOC", "Shipping document", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "SIMPLIFD", "Simplified", FieldType.Boolean, false),

            new FieldMetadata("svSOPTrx", "WITHHAMT", "Withholding amount", FieldType.Currency, false),

            new FieldMetadata("SOP10100", "CORRNXST", "Correction to nonexisting transaction", FieldType.Boolean, false),

            new FieldMetadata("SOP10100", "SOPHDRE3", "SOP header errors 3", FieldType.String, false),

            new FieldMetadata("svSOPTrx", "SHIPCOMPLETE", "Ship complete document", FieldType.Boolean, false),

            new FieldMetadata("SOP30300", "DOCNCORR", "Document number corrected", FieldType.String, false),

            new FieldMetadata("svSOPLine", "ITEMCODE", "Item code", FieldType.String, false),

            new FieldMetadata("svSOPLine", "ORGSEQNM", "Original sequence number corrected", FieldType.Integer, false) { SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("", "Originating Decimal places currency", FieldType.Integer, false) { Script = "svSOPLine.ODECPLCU - 1", ScriptLanguage = ScriptLanguage.SQL.ToString(), SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("svSOPLine", "TAXSCHID", "Tax schedule ID from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "PRSTADCD", "Primary ship to address code", FieldType.String, false),

            new FieldMetadata("svSOPLine", "ShipToName", "Ship to name from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "CNTCPRSN", "Contact person from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "ADDRESS1", "Address 1 from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "ADDRESS2", "Address 2 from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "ADDRESS3", "Address 3 from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "CITY", "City from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "STATE", "State from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "ZIPCODE", "Zip Code from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "COUNTRY", "Country from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "PHONE1", "Phone 1 from sales line item", FieldType.Phone, false),

            new FieldMetadata("svSOPLine", "PHONE2", "Phone 2 from sales line item", FieldType.Phone, false),

            new FieldMetadata("svSOPLine", "PHONE3", "Phone 3 from sales line item", FieldType.Phone, false),

            new FieldMetadata("svSOPLine", "FAXNUMBR", "Fax number from sales line item", FieldType.String, false),

            new FieldMetadata("svSOPLine", "EXCEPTIONALDEMAND", "Exceptional demand from sales line item", FieldType.Boolean, false),

            new FieldMetadata("svSOPLine", "CONTNBR", "Contract number", FieldType.String, false),

            new FieldMetadata("svSOPLine", "CONTSTARTDTE", "Contract start date", FieldType.Date, false),

            new FieldMetadata("svSOPLine", "CONTENDDTE", "Contract end date", FieldType.Date, false),

            new FieldMetadata("svSOPLine", "CONTITEMNBR", "Contract item number", FieldType.String, false),

            new FieldMetadata("svSOPLine", "CONTSERIALNBR", "Contract serial number", FieldType.String, false),

            new FieldMetadata("svSOPLine", "IVITMTXB", "IV item taxable", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Taxable"), new FieldListItemMetadata(2, "Nontaxable"), new FieldListItemMetadata(3, "Base on customers") } },

            new FieldMetadata("svSOPLine", "MRKDNTYP", "Markdown type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Percent"), new FieldListItemMetadata(1, "Amount") } },

            new FieldMetadata("svSOPLine", "PURCHSTAT", "Purchasing status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "Needs purchase"), new FieldListItemMetadata(3, "Purchased"), new FieldListItemMetadata(4, "Partially received"), new FieldListItemMetadata(5, "Fully received") } },

            new FieldMetadata("svSOPLine", "ASI_Document_Status", "Document status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Unposted"), new FieldListItemMetadata(2, "Posted") } },

            new FieldMetadata("IV00101", "ITEMTYPE", "Item type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Sales inventory"), new FieldListItemMetadata(2, "Discontinued"), new FieldListItemMetadata(3, "Kit"), new FieldListItemMetadata(4, "Misc charges"), new FieldListItemMetadata(5, "Services"), new FieldListItemMetadata(6, "Flat fee") } },

            new FieldMetadata("IV00101", "TAXOPTNS", "Tax options", FieldType.List, false) { ListItems =new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Taxable"), new FieldListItemMetadata(2, "Nontaxable"), new FieldListItemMetadata(3, "Base on customers") } },

            new FieldMetadata("IV00101", "ITMTRKOP", "Item tracking option", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "Serial numbers"), new FieldListItemMetadata(3, "Lot numbers") } },

            new FieldMetadata("IV00101", "VCTNMTHD", "Valuation method", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "FIFO perpetual"), new FieldListItemMetadata(2, "LIFO perpetual"), new FieldListItemMetadata(3, "Average perpetual"), new FieldListItemMetadata(4, "FIFO periodic"), new FieldListItemMetadata(5, "LIFO periodic") } },

            new FieldMetadata("IV00101", "ABCCODE", "ABC code", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "A"), new FieldListItemMetadata(3, "B"), new FieldListItemMetadata(4, "C") } },

            new FieldMetadata("IV00101", "KTACCTSR", "Kit COGS account source", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "From component item"), new FieldListItemMetadata(1, "From kit item") } },

            new FieldMetadata("IV00101", "PRICMTHD", "Price method", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Currency amount"), new FieldListItemMetadata(2, "Percentage of list price"), new FieldListItemMetadata(3, "Percentage markup - current cost"), new FieldListItemMetadata(4, "Percentage markup - standard cost"), new FieldListItemMetadata(5, "Percentage margin - current cost"), new FieldListItemMetadata(6, "Percentage margin - standard cost") } },

            new FieldMetadata("svSOPTrx", "ORIGTYPE", "Original type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Quote"), new FieldListItemMetadata(2, "Order"), new FieldListItemMetadata(3, "Invoice"), new FieldListItemMetadata(4, "Return"), new FieldListItemMetadata(5, "Back order"), new FieldListItemMetadata(6, "Fulfillment order") } },

            new FieldMetadata("svSOPTrx", "VOIDSTTS", "Void status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Normal"), new FieldListItemMetadata(1, "Voided") } },

            new FieldMetadata("svSOPTrx", "RTCLCMTD", "Rate calculation method", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Multiply"), new FieldListItemMetadata(2, "Divide") } },

            new FieldMetadata("svSOPTrx", "TRXFREQU", "Transaction frequency", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Weekly"), new FieldListItemMetadata(2, "Biweekly"), new FieldListItemMetadata(3, "Semimonthly"), new FieldListItemMetadata(4, "Monthly"), new FieldListItemMetadata(5, "Bimonthly"), new FieldListItemMetadata(6, "Quarterly"), new FieldListItemMetadata(7, "Miscellaneous") } },

            new FieldMetadata("svSOPTrx", "TXSCHSRC", "Tax schedule source from sales transaction", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "No Error"), new FieldListItemMetadata(2, "Using site schedule ID"), new FieldListItemMetadata(3, "Using ship to schedule ID"), new FieldListItemMetadata(4, "Using single schedule"), new FieldListItemMetadata(5, "Schedule ID empty"), new FieldListItemMetadata(6, "Schedule ID not found"), new FieldListItemMetadata(7, "Shipping method not found"), new FieldListItemMetadata(8, "Setup file missing/damaged"), new FieldListItemMetadata(9, "Site location not found"), new FieldListItemMetadata(10, "Address record not found")} },

            new FieldMetadata("svSOPTrx", "COMAPPTO", "Commission applied to", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Sales"), new FieldListItemMetadata(1, "Total invoice") } },

            new FieldMetadata("svSOPTrx", "MISCTXBL", "Misc taxable", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Taxable"), new FieldListItemMetadata(2, "Nontaxable"), new FieldListItemMetadata(3, "Base on customers") } },

            new FieldMetadata("svSOPTrx", "PSTGSTUS", "Posting status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Unposted"), new FieldListItemMetadata(2, "Posted"), new FieldListItemMetadata(3, "Posted with error") } },

            new FieldMetadata("svSOPTrx", "ALLOCABY", "Allocate By", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Line item"), new FieldListItemMetadata(1, "Document/batch") } },

            new FieldMetadata("svSOPTrx", "MCTRXSTT", "Multicurrency transaction state", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "No Euro"), new FieldListItemMetadata(2, "Non-Denomination to non-denomination"), new FieldListItemMetadata(3, "Non-denomination to Euro"), new FieldListItemMetadata(4, "Non-Denomination to denomination"), new FieldListItemMetadata(5, "Denomination to non-denomination"), new FieldListItemMetadata(6, "Denomination to denomination"), new FieldListItemMetadata(7, "Denomination to Euro"), new FieldListItemMetadata(8, "Euro to denomination"), new FieldListItemMetadata(9, "Euro to non-denomination") } },

            new FieldMetadata("svSOPTrx", "FRGTTXBL", "Freight taxable", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "Taxable"), new FieldListItemMetadata(2, "Nontaxable"), new FieldListItemMetadata(3, "Base on customers") } },

            new FieldMetadata("RM00101", "CRLMTTYP", "Credit limit type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "No credit"), new FieldListItemMetadata(1, "Unlimited"), new FieldListItemMetadata(2, "Amount") } },

            new FieldMetadata("RM00101", "MINPYTYP", "Minimum payment type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "No minimum"), new FieldListItemMetadata(1, "Percent"), new FieldListItemMetadata(2, "Amount") } },

            new FieldMetadata("RM00101", "FNCHATYP", "Finance charge amount type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "None"), new FieldListItemMetadata(1, "Percent"), new FieldListItemMetadata(2, "Amount") } },

            new FieldMetadata("RM00101", "MXWOFTYP", "Maximum writeoff type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Not allowed"), new FieldListItemMetadata(1, "Unlimited"), new FieldListItemMetadata(2, "Maximum") } },

            new FieldMetadata("RM00101", "BALNCTYP", "Balance type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Open item"), new FieldListItemMetadata(1, "Balance forward") } },

            new FieldMetadata("RM00101", "STMTCYCL", "Statement cycle", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "No statement"), new FieldListItemMetadata(2, "Weekly"), new FieldListItemMetadata(3, "Biweekly"), new FieldListItemMetadata(4, "Semimonthly"), new FieldListItemMetadata(5, "Monthly"), new FieldListItemMetadata(6, "Bimonthly"), new FieldListItemMetadata(7, "Quarterly") } },

            new FieldMetadata("RM00101", "DEFCACTY", "Default cash account type", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Checkbook"), new FieldListItemMetadata(1, "Customer") } },

            new FieldMetadata("RM00101", "Post_Results_To", "Post results to", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(0, "Receivables/discount account"), new FieldListItemMetadata(1, "Sales offset account") } },

            new FieldMetadata("RM00101", "ORDERFULFILLDEFAULT", "Order fulfillment shortage default", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "Back order remaining"), new FieldListItemMetadata(3, "Cancel remaining") } },

            new FieldMetadata("svSOPLine", "TXSCHSRC", "Tax schedule source from sales line item", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>() { new FieldListItemMetadata(1, "No Error"), new FieldListItemMetadata(2, "Using site schedule ID"), new FieldListItemMetadata(3, "Using ship to schedule ID"), new FieldListItemMetadata(4, "Using single schedule"), new FieldListItemMetadata(5, "Schedule ID empty"), new FieldListItemMetadata(6, "Schedule ID not found"), new FieldListItemMetadata(7, "Shipping method not found"), new FieldListItemMetadata(8, "Setup file missing/damaged"), new FieldListItemMetadata(9, "Site location not found"), new FieldListItemMetadata(10, "Address record not found") } },

            new FieldMetadata("", "Item shipping weight", FieldType.Quantity, false) { Script = "convert(numeric(18,2),IV00101.ITEMSHWT) / 100", ScriptLanguage = ScriptLanguage.SQL.ToString(), SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("", "Priority from customer master", FieldType.String, false) { Script = "case RM00101.CUSTPRIORITY when 1 then 'None' else cast(RM00101.CUSTPRIORITY - 1 as varchar(3)) end", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Decimal places currency", FieldType.Integer, false) { Script = "svSOPLine.DECPLCUR - 1", ScriptLanguage = ScriptLanguage.SQL.ToString(), SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("", "Decimal places quantities", FieldType.Integer, false) { Script = "svSOPLine.DECPLQTY - 1", ScriptLanguage = ScriptLanguage.SQL.ToString(), SummaryMethod = SummaryMethod.Total.ToString() },

            new FieldMetadata("", "Minimum payment percent", FieldType.Percent, false) { Script = "RM00101.MINPYPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Finance charge percent", FieldType.Percent, false) { Script = "RM00101.FNCHPCNT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Customer discount", FieldType.Percent, false) { Script = "RM00101.CUSTDISC / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Markdown percent", FieldType.Percent, false) { Script = "svSOPLine.MRKDNPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Discount percent amount", FieldType.Percent, false) { Script = "svSOPTrx.DSCPCTAM / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Trade discount amount from sales transaction", FieldType.Percent, false) { Script = "svSOPTrx.TRDISAMT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("", "Trade discount percent", FieldType.Percent, false) { Script = "svSOPTrx.TRDISPCT / 10000.0", ScriptLanguage = ScriptLanguage.SQL.ToString() },

            new FieldMetadata("ShipToEmail", "INET1", "Ship to email address", FieldType.Email, false),

            new FieldMetadata("HeaderBillToEmail", "INET1", "Bill to email address from sales transaction", FieldType.Email, false),

            new FieldMetadata("HeaderShipToEmail", "INET1", "Ship to email address from sales transaction", FieldType.Email, false),

            new FieldMetadata("CustomerMainEmail", "INET1", "Main email address from customer master", FieldType.Email, false),

            new FieldMetadata("CustomerBillToEmail", "INET1", "Bill to email address from customer master", FieldType.Email, false),

            new FieldMetadata("CustomerShipToEmail", "INET1", "Ship to email address from customer master", FieldType.Email, false),

            new FieldMetadata("CustomerStatementEmail", "INET1", "Statement email address from customer master", FieldType.Email, false)

        };

        // The email detail fields apply only when the company database version is strictly greater
        // than 9.0.281. A database at exactly 9.0.281 does not get them.
        if (VersionHelper.GreaterThan(version, "9.0.281"))
        {
            // The email detail fields are appended after the fixed list, so on newer versions they
            // come after every base field.
            fields.Add(new FieldMetadata("EmailDetails", "EmailToAddress", "To email", FieldType.Email, false));
            // Like the To entry above, this uses the EmailDetails source. No entry in the fixed
            // list uses that source, so these seven fields are the only ones that read from it.
            // The last argument is false, as it is for every entry after the first ten in the
            // fixed list. It also uses the five-argument constructor with no ordering number, so
            // it takes no place in the numbered sequence that SOPTYPE, SOPNUMBE, CMPNTSEQ and
            // LNITMSEQ use.
            fields.Add(new FieldMetadata("EmailDetails", "EmailCcAddress", "CC email", FieldType.Email, false));
            // The BCC column is typed FieldType.Email like the To and CC entries. This matches the
            // seven INET1 address fields at the end of the fixed list, so every field holding an
            // address shares one type, whatever its source.
            fields.Add(new FieldMetadata("EmailDetails", "EmailBccAddress", "BCC email", FieldType.Email, false));
            // The reply-to address is kept as its own field rather than being merged into the To
            // entry. Both come from the EmailDetails source but read different columns, so each
            // can be chosen separately.
            fields.Add(new FieldMetadata("EmailDetails", "EmailReplyToAddress", "Reply to email", FieldType.Email, false));
            // The sender address closes the run of five FieldType.Email entries. The two entries
            // that follow use the same source but are strings. Anything that filters on
            // FieldType.Email therefore picks up exactly these five from EmailDetails, plus the
            // seven INET1 fields in the fixed list.
            fields.Add(new FieldMetadata("EmailDetails", "EmailMessageFrom", "From email", FieldType.Email, false));
            // The subject is a plain string rather than an email field.
            fields.Add(new FieldMetadata("EmailDetails", "EmailSubject", "Email subject", FieldType.String, false));
            // The message ID is a plain string rather than an email field.
            fields.Add(new FieldMetadata("EmailDetails", "EmailMessageID", "Email message ID", FieldType.String, false));
        }

        // These labels are used for the SOP10106 user-defined fields that are appended last.
        string userDef1 = "User defined 1";
        // Each local is used once, as the display label of the matching Add below: userDef1 goes
        // with USERDEF1, userDef2 with USERDEF2, and userDef3 to userDef5 with USRDEF03 to
        // USRDEF05. The plain "User defined n" wording differs from the RM00101 labels "User
        // defined 1 from customer master" and "User defined 2 from customer master". This keeps
        // the two sets of labels distinct even though both tables have a USERDEF1 and a USERDEF2
        // column.
        string userDef2 = "User defined 2";
        // This label also differs from the SOP10106 labels in the fixed list, which read "User
        // defined date n" and "User defined table n". So none of these five labels repeats one
        // already in the list.
        string userDef3 = "User defined 3";
        // This label pairs with the USRDEF03 column rather than a USERDEF3 column, because the
        // label numbering runs on from 1 and 2 while the column naming changes form.
        string userDef4 = "User defined 4";
        // These five labels stay in step with the five Adds below. If one is renamed here, only
        // the label shown for that one field changes; the column it reads stays the same.
        string userDef5 = "User defined 5";

        // The column names are not uniform: the first two are USERDEF1 and USERDEF2 and the rest
        // are USRDEF03 to USRDEF05. Each name must match the table column exactly as written.
        fields.Add(new FieldMetadata("SOP10106", "USERDEF1", userDef1, FieldType.String, false));
        // This column still uses the USERDEF form, so it differs from USERDEF1 only in its final
        // digit. Its label comes from userDef2, declared above, and is not written inline.
        fields.Add(new FieldMetadata("SOP10106", "USERDEF2", userDef2, FieldType.String, false));
        // This column name uses the USRDEF0n form, unlike the two before it.
        fields.Add(new FieldMetadata("SOP10106", "USRDEF03", userDef3, FieldType.String, false));
        // The fourth user-defined column keeps the two-digit, zero-padded suffix of USRDEF03.
        // Writing it as USRDEF4 or USERDEF4 would name a column that the source does not have
        // under that spelling.
        fields.Add(new FieldMetadata("SOP10106", "USRDEF04", userDef4, FieldType.String, false));
        // The last field added goes after both the fixed list and any version-dependent email
        // fields. It is therefore always the final entry in the returned Fields, on every database
        // version.
        fields.Add(new FieldMetadata("SOP10106", "USRDEF05", userDef5, FieldType.String, false));

        // The response returns the fields in the order they were added: first the fixed list, then
        // the version-dependent email fields, then the user-defined fields.
        return new FieldMetadataResponse()
        {
            Fields = fields
        };

    }
}
