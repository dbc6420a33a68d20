/*
 * Builds, on each call, the full catalogue of fields that can be reported for a purchase order
 * line. Line columns from svPOPLine and POP10110 come first, then header columns from svPopHeader
 * and POP10100, vendor data from PM00200 and PM00201, customer data from RM00101 and RM00103, and
 * item data from IV00101, with POP10500 quantities near the end. Coded list fields and scaled
 * computed values follow. Each field names its source table by the alias the query must supply,
 * and computed fields carry a SQL Script that refers to those same aliases. Nothing is cached or
 * shared between calls.
 */
using System.Collections.Generic;
using System.Linq;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing; 

/// <summary>
/// Static catalogue of the fields a reporting or integration tool can pull for a purchase order
/// line, grouped as line, header, vendor, customer and item data; it holds no state and builds a
/// new list on every call.
/// </summary>
public static partial class PurchaseOrderLine
{
    /// <summary>
    /// The version argument is never read, so every caller gets the same list whatever it passes;
    /// the result is built fresh on each call, so callers may change it without affecting other
    /// callers.
    /// </summary>
    public static FieldMetadataResponse GetFields(string version)
    {
        // Fields are added in display order, and several column names repeat across tables
        // (VENDNAME, ADDRESS1, HOLD and others), so a field is identified by table and column
        // together, never by column alone.
        List<lanleRa.Microservice.Shared.Response.FieldMetadata> fields = new List<lanleRa.Microservice.Shared.Response.FieldMetadata>();

        // The integer after the type appears only on PO number, Ord and Item number (1, 2, 3), so
        // it looks like a fixed ordering or key position; keep those three values distinct if the
        // list is reordered.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "PONUMBER", "PO number", lanleRa.Microservice.Shared.Enums.FieldType.String, 1, true));
        // The list codes run 1 to 6 with no zero entry, so a stored zero has no label here; the
        // copies for the header status and the original statuses below use the same codes and must
        // change together.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "POLNESTA", "PO line status", lanleRa.Microservice.Shared.Enums.FieldType.List, true)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "New"),
                new FieldListItemMetadata(2, "Released"),
                new FieldListItemMetadata(3, "Change order"),
                new FieldListItemMetadata(4, "Received"),
                new FieldListItemMetadata(5, "Closed"),
                new FieldListItemMetadata(6, "Canceled")
            }
        });
        // Codes 1 to 4 are the only PO types labelled; any other stored value would show without a
        // label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "POTYPE", "PO type", lanleRa.Microservice.Shared.Enums.FieldType.List, true)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "Standard"),
                new FieldListItemMetadata(2, "Drop-ship"),
                new FieldListItemMetadata(3, "Blanket"),
                new FieldListItemMetadata(4, "Drop-ship blanket")
            }
        });
        // Only the fields up to Extended cost are passed true in the last argument; all the others
        // pass false, so this flag splits the leading core line fields from the optional ones.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ITEMNMBR", "Item number", lanleRa.Microservice.Shared.Enums.FieldType.String, 3, true));
        // The line's own description comes from svPOPLine. A second description is read from
        // IV00101 near the end under the label Item description from item master, so both can be
        // shown side by side.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ITEMDESC", "Item description", lanleRa.Microservice.Shared.Enums.FieldType.String, true));
        // Vendor ID is taken from the line view rather than the header, so this field needs no
        // header join. The vendor master block further down reads PM00200 columns and labels any
        // name it shares with the header.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "VENDORID", "Vendor ID", lanleRa.Microservice.Shared.Enums.FieldType.String, true));
        // Location code here is the line's value. IV00101 also has a LOCNCODE, added near the end
        // as Location code from item master, so the picker does not list two fields with the same
        // label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "LOCNCODE", "Location code", lanleRa.Microservice.Shared.Enums.FieldType.String, true));
        // Quantities are typed Number with no DecimalPlaces set, unlike the note indexes and
        // exchange rates further on. Their precision is therefore left to whatever FieldMetadata
        // uses for Number by default.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "QTYORDER", "Quantity ordered", lanleRa.Microservice.Shared.Enums.FieldType.Number, true));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "UNITCOST", "Unit cost", lanleRa.Microservice.Shared.Enums.FieldType.Currency, true));
        // Extended cost is read as stored on the line. It is not recomputed here from quantity
        // ordered and unit cost, so it shows whatever value svPOPLine holds.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "EXTDCOST", "Extended cost", lanleRa.Microservice.Shared.Enums.FieldType.Currency, true));
        // Set is the summary method for integers that are codes, indexes or sequence numbers,
        // where a sum across rows would mean nothing; amounts and counts keep the default method.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ORD", "Ord", lanleRa.Microservice.Shared.Enums.FieldType.Integer, 2, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Vendor item number and description are the line's own copies. No Script here ties them
        // to IV00101, and they keep plain labels because no other table in the list supplies these
        // columns.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "VNDITNUM", "Vendor item number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "VNDITDSC", "Vendor item description", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "NONINVEN", "Non IV", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "UOFM", "U of M", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // U of M quantity in base is a Number like the other quantities. The base quantities read
        // from POP10110 below use the same type, so a report can set them side by side.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "UMQTYINB", "U of M quantity in base", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        // Quantity canceled comes from svPOPLine, while its counterpart QTY_Canceled_Orig and the
        // committed quantities are read from POP10110. Every table named in this list has to be
        // present in the query for its fields to resolve.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "QTYCANCE", "Quantity canceled", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        // These columns come from POP10110 and not svPOPLine, so the query has to join that table
        // as well as the line view.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "QTYCMTBASE", "Quantity committed in base", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "QTYUNCMTBASE", "Quantity uncommitted in base", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        // An empty table name marks a field computed from its Script. The lookup maps the line's
        // account index to its account string with trailing blanks trimmed; top 1 keeps a single
        // row, and isnull returns an empty string when no account matches, so the field is never
        // null.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Inventory account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svPOPLine.INVINDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "REQDATE", "Required date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "PRMDATE", "Promised date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "PRMSHPDTE", "Promised ship date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "REQSTDBY", "Requested by", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // COMMNTID appears twice, once as this line copy from svPOPLine and once as the header
        // copy labelled Comment ID from purchase transactions. The line copy keeps the plain
        // label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "COMMNTID", "Comment ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Document type is a numeric code, so it uses Set and not a sum.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "DOCTYPE", "Document type", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "BRKFLD1", "Break field 1", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // QTY_Canceled_Orig and OPOSTSUB are read from POP10110, although the neighbouring fields
        // come from svPOPLine. Moving them to svPOPLine would need those columns to exist in the
        // line view.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "QTY_Canceled_Orig", "Quantity canceled orig", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "OPOSTSUB", "Originating posted subtotal", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Job number, cost code and cost code type all come from svPOPLine. Only the type is an
        // integer, and only it sets Set; the two string fields need no summary method.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "JOBNUMBR", "Job number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "COSTCODE", "Cost code", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "COSTTYPE", "Cost code type", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Currency ID is read from POP10110, while the currency index on the next line comes from
        // svPOPLine. The two currency fields of one line therefore depend on two different tables
        // being joined.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "CURNCYID", "Currency ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "CURRNIDX", "Currency index", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Exchange rates keep 5 decimal places so a rate such as 1.23456 is not rounded to
        // currency precision, and Set stops rates from being added across lines.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "XCHGRATE", "Exchange rate", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 5, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // The denomination rate uses exactly the same settings as the exchange rate above: Number,
        // five decimal places and Set. The two rates therefore line up in a report.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "DENXRATE", "Denomination exchange rate", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 5, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ORUNTCST", "Originating unit cost", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // ORUNTCST pairs with UNITCOST and OREXTCST with EXTDCOST, and each is typed Currency like
        // its counterpart.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "OREXTCST", "Originating extended cost", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // LINEORIGIN sets no SummaryMethod, so it keeps the FieldMetadata default instead of Set.
        // Product_Indicator just below does the same.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "LINEORIGIN", "Line origin", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        // The stored decimal places value is one higher than the real count, so one is taken away;
        // a stored 3 shows as 2 decimal places.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Originating decimal places currency", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { Script = "svPOPLine.ODECPLCU - 1", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL), SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Capital item is a Boolean read from POP10110. It is one of several line attributes taken
        // from that table rather than from the line view.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "Capital_Item", "Capital item", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "Product_Indicator", "Product indicator", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        // Source document number is a String and needs no summary method. The source document line
        // number beside it is an integer with Set.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "Source_Document_Number", "Source document number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "Source_Document_Line_Num", "Source document line number", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Note indexes are whole numbers held in a numeric column, so DecimalPlaces 0 shows 1234
        // and not 1234.00, and Set stops them from being summed.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "POLNEARY_1", "Line note 1", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Unlike the six header note indexes further down, none of these five line note indexes is
        // paired with a Script field. The list offers the line note index numbers but not the note
        // text.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "POLNEARY_2", "Line note 2", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "POLNEARY_3", "Line note 3", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "POLNEARY_4", "Line note 4", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "POLNEARY_5", "Line note 5", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // The header fields come from svPopHeader, which the query must join to each line; a
        // header value repeats on every line of the same order.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "USER2ENT", "User to enter", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // svPopHeader is the alias PurchaseOrder gives its view stacking POP10100 and POP30100.
        // Every column this block reads from that alias is in that view's select list, so none of
        // these fields needs the header tables by name.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CONFIRM1", "Confirm with", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Document date is the header column that PurchaseOrder.GetSplitQueryRestrictions reads
        // from both header tables. Here it is offered as a plain DateTime field with no list or
        // script.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "DOCDATE", "Document date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "LSTEDTDT", "Last edit date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "LSTPRTDT", "Last printed date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        // Header dates share column names with the line dates above, and the labels add "from
        // purchase transactions" to keep the two apart in a field picker.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PRMDATE", "Promised date from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PRMSHPDTE", "Promised ship date from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "REQDATE", "Required date from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        // Requisition date has no line copy, so its label needs no from purchase transactions
        // suffix. Only the header dates that have line twins carry one.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "REQTNDT", "Requisition date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "SHIPMTHD", "Shipping method from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Tax registration number appears three times: here from svPopHeader with the plain label,
        // then from PM00200 and from RM00101 with from vendor master and from customer master in
        // their labels.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "TXRGNNUM", "Tax registration number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "REMSUBTO", "Remaining subtotal", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "SUBTOTAL", "Subtotal", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CANCSUB", "Canceled subtotal", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "TRDISAMT", "Trade discount amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "FRTAMNT", "Freight amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "MSCCHAMT", "Misc charges amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Tax amount has this header copy and a line copy further on, read from svPOPLine and
        // labelled from purchase line item. The picker therefore shows the order's tax and the
        // line's tax as separate fields.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "TAXAMNT", "Tax amount from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // The header's vendor name is the name held on the order. PM00200 VENDNAME further down
        // gives the vendor master name under its own label, so both names are offered.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "VENDNAME", "Vendor name", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "MINORDER", "Minimum order", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // VADCDPAD exists on the header and in PM00200. The master copy is labelled Vendor address
        // code - purchase address from vendor master.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "VADCDPAD", "Vendor address code - purchase address", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Company ID is an identifier, so it uses Set.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CMPANYID", "Company ID", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // PRBTADCD and PRSTADCD are read from the header here. RM00101 has columns of the same
        // names, added later with from customer master in their labels.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PRBTADCD", "Primary bill to address code", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PRSTADCD", "Primary ship to address code", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Each label in the header address block ends in from purchase transactions. The line
        // view's own address columns share these column names and are added near the end with
        // plain labels such as Address 1.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CMPNYNAM", "Company name from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CONTACT", "Contact from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ADDRESS1", "Address 1 from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ADDRESS2", "Address 2 from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ADDRESS3", "Address 3 from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CITY", "City from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "STATE", "State from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ZIPCODE", "Zip code from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "COUNTRY", "Country from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Phone numbers are typed Text and not String, while fax columns stay String; keep each
        // type as it is when adding similar fields.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PHONE1", "Phone 1 from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PHONE2", "Phone 2 from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "FAX", "Fax from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Payment terms ID comes from three places: this header copy with the plain label, then
        // PM00200 and RM00101, each labelled by its source.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PYMTRMID", "Payment terms ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Discount dollar amount and discount available are header amounts typed Currency. The
        // discount percent from the same header is not listed as a column; it is computed at the
        // end from DSCPCTAM divided by 10000.0, so a stored 1250 shows as 0.125.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "DSCDLRAM", "Discount dollar amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "DISAMTAV", "Discount amount available", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Discount date and due date are header dates with no line or master twin in this list, so
        // they keep plain labels.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "DISCDATE", "Discount date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "DUEDATE", "Due date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CUSTNMBR", "Customer ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Times printed is a count and keeps the default summary method, unlike the code-like
        // integers that set Set.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "TIMESPRT", "Times printed", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        // Created and modified dates are offered here for the header and again for PM00200,
        // RM00101 and IV00101, each of those labelled with the name of its master.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CREATDDT", "Created date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "MODIFDT", "Modified date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "COMMNTID", "Comment ID from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The header currency ID and index take the from purchase transactions suffix because
        // POP10110 and svPOPLine supply line copies under the same column names.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CURNCYID", "Currency ID from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "CURRNIDX", "Currency Index from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Rate type ID appears here for the header and again for PM00200 and RM00101. Exchange
        // table ID appears only here.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "RATETPID", "Rate type ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "EXGTBLID", "Exchange table ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // This header rate is typed Currency, unlike the line rate, which is Number; both keep 5
        // decimals.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "XCHGRATE", "Exchange rate from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false) { DecimalPlaces = 5, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Exchange time is typed Time, separate from the DateTime exchange date, so the date and
        // the time of the rate are two fields.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "EXCHDATE", "Exchange date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "TIME1", "Exchange time", lanleRa.Microservice.Shared.Enums.FieldType.Time, false));
        // The header denomination rate keeps the same Number type, five decimals and Set as the
        // line copy read from POP10110.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "DENXRATE", "Denomination exchange rate from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 5, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // The originating header amounts mirror the ones above one for one: OREMSUBT for REMSUBTO,
        // ORSUBTOT for SUBTOTAL, Originating_Canceled_Sub for CANCSUB, ORTDISAM for TRDISAMT,
        // ORFRTAMT for FRTAMNT, OMISCAMT for MSCCHAMT and ORTAXAMT for TAXAMNT.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "OREMSUBT", "Originating remaining subtotal", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ORSUBTOT", "Originating subtotal", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "Originating_Canceled_Sub", "Originating canceled subtotal", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ORTDISAM", "Originating Trade discount amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ORFRTAMT", "Originating freight amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "OMISCAMT", "Originating misc charges amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ORTAXAMT", "Originating tax amount from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // ORDDLRAT and ODISAMTAV complete the originating set, pairing with DSCDLRAM and DISAMTAV.
        // Both are typed Currency.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ORDDLRAT", "Originating discount aollar amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ODISAMTAV", "Originating discount amount available", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Buyer ID is the last svPopHeader column before the POP10100 block. It is in
        // PurchaseOrder's select list, so it resolves for rows from both stacked header tables.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "BUYERID", "Buyer ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // These fields read POP10100 directly, so that table must be joined next to svPopHeader.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "ONORDAMT", "On order amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // None of the hold and on-order columns in this block is in PurchaseOrder's svPopHeader
        // select list, so each names POP10100 directly. Their values can only come from POP10100
        // rows.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "ORORDAMT", "Originating on order amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Hold is read from POP10100 here. PM00200 and RM00101 also have a HOLD column, added
        // later with from vendor master and from customer master in their labels.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "HOLD", "Hold", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "ONHOLDDATE", "On hold date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "ONHOLDBY", "On hold by", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The hold fields come in date and user pairs: ONHOLDDATE with ONHOLDBY, and
        // HOLDREMOVEDATE with HOLDREMOVEBY.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "HOLDREMOVEDATE", "Hold remove date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "HOLDREMOVEBY", "Hold remove by", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Allow SO commitments returns to svPopHeader, so it does not depend on the POP10100 join
        // the fields above need.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "ALLOWSOCMTS", "Allow SO commitments", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        // Each of the six note indexes pairs with the Note field that follows it; the Script for
        // that Note names this column, so renaming one means updating the other.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PONOTIDS_1", "Note ID - PO", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // The note text comes from SY03900 through the index; top 1 keeps a single row, and isnull
        // gives an empty string when no note exists.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Note - PO", lanleRa.Microservice.Shared.Enums.FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_1),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // The pairs for notes 2 to 6 repeat the PO note pattern. Each Script reads
        // svPopHeader.PONOTIDS_n with the same n as the index field just before it.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PONOTIDS_2", "Note ID - site", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Note - site", lanleRa.Microservice.Shared.Enums.FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_2),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PONOTIDS_3", "Note ID - vendor", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Note - vendor", lanleRa.Microservice.Shared.Enums.FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_3),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PONOTIDS_4", "Note ID - comment", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Note - comment", lanleRa.Microservice.Shared.Enums.FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_4),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PONOTIDS_5", "Note ID - payment terms", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Note - payment terms", lanleRa.Microservice.Shared.Enums.FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_5),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PONOTIDS_6", "Note ID - shipping method", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Header notes stop at PONOTIDS_6 here, matching the six note pairs in
        // PurchaseOrder.GetFields.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Note - shipping method", lanleRa.Microservice.Shared.Enums.FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svPopHeader.PONOTIDS_6),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });

        // Vendor master fields from PM00200; the labels add "from vendor master" where the same
        // column also exists on the header.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VENDNAME", "Vendor name from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Check name and short name are vendor master columns with no header copy, so they keep
        // plain labels.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VNDCHKNM", "Vendor check name", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VENDSHNM", "Vendor short name", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VADDCDPR", "Vendor address code - primary", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The vendor master has four address code columns: primary, purchase, ship from and remit
        // to. Only the purchase one also exists on the header, so only it carries from vendor
        // master.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VADCDPAD", "Vendor address code - purchase address from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VADCDSFR", "Vendor address code - ship from", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VADCDTRO", "Vendor address code - remit to", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Vendor class ID and vendor contact have no column of the same name elsewhere in the
        // list, so they need no suffix.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VNDCLSID", "Vendor class ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VNDCNTCT", "Vendor contact", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Vendor master addresses use the same column names as the header and customer addresses,
        // so each of these labels names its source.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "ADDRESS1", "Address 1 from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "ADDRESS2", "Address 2 from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "ADDRESS3", "Address 3 from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "CITY", "City from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "STATE", "State from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "ZIPCODE", "Zip code from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "COUNTRY", "Country from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // PM00200 names its first two phones PHNUMBR1 and PHNUMBR2 and its fax FAXNUMBR, unlike
        // the PHONE1, PHONE2 and FAX columns on the header and customer master. A field copied
        // from another block needs its column name changed to match.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "PHNUMBR1", "Phone number 1 from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "PHNUMBR2", "Phone number 2 from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "FAXNUMBR", "Fax number from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // UPS zone is on both PM00200 and RM00101. This vendor copy keeps the plain label, and the
        // customer copy adds from customer master.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "UPSZONE", "UPS zone", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "SHIPMTHD", "Shipping method from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Tax schedule ID is labelled from vendor master because RM00101 also has TAXSCHID.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "TAXSCHID", "Tax schedule ID from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // ACNMVNDR, TXIDNMBR and PARVENID are vendor-only columns, so their labels carry no source
        // suffix.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "ACNMVNDR", "Account number with vendor", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "TXIDNMBR", "Tax ID number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "CURNCYID", "Currency ID from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "TXRGNNUM", "Tax registration number from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "PARVENID", "Parent vendor ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "TRDDISCT", "Trade discount", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "MINORDER", "Minimum order from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "PYMTRMID", "Payment terms ID from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Minimum payment dollar and maximum invoice dollar are Currency amounts. The list fields
        // MINPYTYP and MXIAFVND near the end label which kind applies, and the minimum payment
        // percent is computed at the end from MINPYPCT.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "MINPYDLR", "Minimum payment dollar", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "MAXINDLR", "Maximum invoice dollar", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "COMMENT1", "Comment 1 from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "COMMENT2", "Comment 2 from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // User defined 1 and 2 exist on both masters. The vendor copies keep plain labels, and the
        // customer copies add from customer master.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "USERDEF1", "User defined 1", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "USERDEF2", "User defined 2", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Credit limit dollar is the amount. CREDTLMT near the end is the list whose code 2 is
        // labelled Amount.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "CRLMTDLR", "Credit limit dollar", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "PYMNTPRI", "Payment priority", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The four keep-history flags are Booleans. The vendor copies of KPCALHST, KPERHIST and
        // KPTRXHST add from vendor master because RM00101 and IV00101 have the same columns, while
        // KGLDSTHS appears only here.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "KPCALHST", "Keep calendar history from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "KGLDSTHS", "Keep GL dist history", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "KPERHIST", "Keep period history from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "KPTRXHST", "Keep Trx history from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "HOLD", "Hold from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        // Maximum write off amount pairs with the WRITEOFF list near the end, whose code 2 is
        // labelled Maximum.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "MXWOFAMT", "Maximum write off amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "SBPPSDED", "Subject to PPS deductions", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        // PPS tax rate is an integer with Set and no Script, so it is shown as stored.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "PPSTAXRT", "PPS tax rate", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "DXVARNUM", "Deduction exemption/variation number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The certificate dates and the three PPS Booleans after them are vendor-only and keep
        // plain labels.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "CRTCOMDT", "Certificate commencing date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "CRTEXPDT", "Certificate expiration date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "RTOBUTKN", "Reporting obligation undertaken", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "XPDTOBLG", "Expiration date obligation", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "PRSPAYEE", "Prescribed payee", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        // Vendor posting accounts all follow one pattern: the PM00200 index column is resolved to
        // a trimmed account string, or to an empty string when no account matches.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Accounts payable account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMAPINDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // Each of these Scripts refers to PM00200 by name, so the vendor master must be in the
        // query under exactly that alias. When no vendor row is joined, the index is null, the
        // equality finds no account, and isnull turns the result into an empty string.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Cash account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMCSHIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Discount available account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMDAVIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Discount taken account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMDTKIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Finance charge account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMFINIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Misc charges account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMMSCHIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Freight account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMFRTIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Tax account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMTAXIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Write offs account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMWRTIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Purchases account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMPRCHIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Retainage account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMRTNGIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Trade discount account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PMTDSCIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // ACPURIDX and PURPVIDX are the two vendor account index columns whose names do not start
        // with PM. The Script pattern is otherwise the same.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Accrued purchases account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.ACPURIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // PURPVIDX also exists on IV00101. This vendor copy is labelled from vendor master and the
        // item copy further down from item master, and their Scripts differ only in the table
        // alias.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Purchase price variance account number from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = PM00200.PURPVIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // The vendor note pair follows the header note pattern: the index as a whole-number Number
        // with Set, then a Note field whose Script reads the same PM00200.NOTEINDX.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "NOTEINDX", "Note index from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Note from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PM00200.NOTEINDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // Checkbook ID keeps a plain label for the vendor copy. The RM00101 copy adds from
        // customer master.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "CHEKBKID", "Checkbook ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "MODIFDT", "Modified date from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "CREATDDT", "Created date from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "RATETPID", "Rate type ID from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // PM00201 holds the vendor summary and period totals, so that table must be joined as well
        // as PM00200.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "HIESTBAL", "Highest balance", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // PM00201 values repeat on every line joined to the same PM00201 row, just as header
        // values repeat across the lines of one order.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "CURRBLNC", "Current balance", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // The invoice counts come in YTD, LIFE and LYR forms. For paid invoices only NOPINYTD and
        // NOPILIFE are listed, with no LYR column.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "NOINVYTD", "Number of invoices YTD", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "NOINVLIF", "Number of invoices LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "NOINVLYR", "Number of invoices LYR", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "NOPINYTD", "Number of paid invoices YTD", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "NOPILIFE", "Number of paid invoices LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        // Each amount measure in PM00201 is offered as a YTD, LIFE and LYR set. Some column names
        // shorten the tag, for example DISTKNLF and DISLSTLF for LIFE.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "AMBLDTYD", "Amount billed YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "AMBLDLIF", "Amount billed LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "AMBLDLYR", "Amount billed LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "AMTPDYTD", "Amount paid YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "AMTPDLIF", "Amount paid LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "AMTPDLYR", "Amount paid LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "TEN99AYTD", "1099 amount YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "TEN99ALIF", "1099 amount LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "TEN99ALYR", "1099 amount LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DISAVYTD", "Discount available YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DISAVLIF", "Discount available LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DISAVLYR", "Discount available LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DISTKYTD", "Discount taken YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DISTKNLF", "Discount taken LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DISTKLYR", "Discount taken LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DISLSYTD", "Discount lost YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DISLSTLF", "Discount lost LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DISLSLYR", "Discount lost LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "FINCHLIF", "Finance charge LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "FINCHLYR", "Finance charge LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "FINCHYTD", "Finance charge YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "WROFSYTD", "Write offs YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "WROFSLIF", "Write offs LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "WROFSLYR", "Write offs LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "RTRNSYTD", "Returns YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "RTRNSLIF", "Returns LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "RTRNSLYR", "Returns LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "TRDTKLIF", "Trade discounts Taken LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "TRDTLYR", "Trade discounts Taken LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "TRDTYTD", "Trade discounts Taken YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Finance charge counts are integers with the default summary method, while the finance
        // charge amounts above are Currency.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "NFNCHLIF", "Number of finance charges LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "NFNCHLYR", "Number of finance charges LYR", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "NFNCHYTD", "Number of finance charges YTD", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        // Retainage owed is a vendor amount. RM00103 has its own retainage column, RETAINAG, under
        // a different name.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "RTNGOWED", "Retainage owed", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Last check number and last invoice number are String fields. Their amounts are Currency
        // and the last check date is DateTime, and each is read as a single stored column.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "LSTCHNUM", "Last check number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "LSTCHKDT", "Last check date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "LSTCHAMT", "Last check amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "LSTINNUM", "Last invoice number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "LSTINVAM", "Last invoice amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Last and first purchase dates come straight from PM00201. Nothing in this list derives
        // them from purchase order rows.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "LSTPURDT", "Last purchase date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "FSTPURDT", "First purchase date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "CURUNPBN", "Current unapplied payment balance", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "UNPDFNCH", "Unpaid finance charges", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // These day counts use Sum, not Set as the other integer fields do, so they are added
        // together when rows are grouped.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "DYCHTCLR", "Days checks To clear", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Sum) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "AVGDTPYR", "Average days to pay - Year", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Sum) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "AVDTPLIF", "Average days to pay - Life", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Sum) });
        // On order amount is read from PM00201, though its label says from vendor master. The same
        // column name also appears on POP10100 and in RM00103, each with its own label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "ONORDAMT", "On order amount from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // The block switches back to PM00200 here. Revalue_Vendor and TaxInvRecvd are Booleans,
        // and the two grace periods are integers with Set.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "Revalue_Vendor", "Revalue vendor", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "DISGRPER", "Discount grace period from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "DOCFMTID", "Document format ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "DUEGRPER", "Due date grace period from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // The governmental IDs also exist in RM00101. Here the vendor copies add from vendor
        // master and the customer copies keep plain labels, the reverse of most shared columns.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "GOVCRPID", "Governmental corporate ID from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "GOVINDID", "Governmental individual ID from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Vendor phone 3 is named PHONE3, not PHNUMBR3, so it is the only vendor phone column that
        // shares its name with the header and customer columns.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "PHONE3", "Phone 3 from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "TaxInvRecvd", "Tax invoice received", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        // The withholding amounts come from PM00201 again, as a LIFE, LYR and YTD set.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "Withholding_LIFE", "Withholding LIFE", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "WITHLYR", "Withholding LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00201", "WITHYTD", "Withholding YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));

        // Customer master fields from RM00101, joined through the customer ID on the header; a PO
        // with no customer leaves them empty.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CUSTNAME", "Customer name", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // CUSTNAME is the customer master name. The header carries only CUSTNMBR, so this is the
        // only customer name field in the list.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CUSTCLAS", "Customer class", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CPRCSTNM", "Corporate customer ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CNTCPRSN", "Contact person", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "STMTNAME", "Statement name", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "SHRTNAME", "Short name", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Address code from customer master is labelled apart from the line's ADRSCODE, which
        // comes from svPOPLine further on with the plain label Address code.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "ADRSCODE", "Address code from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "UPSZONE", "UPS zone from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "SHIPMTHD", "Shipping method from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "TAXSCHID", "Tax schedule ID from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Customer addresses use the same ADDRESS1 to ADDRESS3, CITY, STATE and COUNTRY names as
        // the header and vendor tables, so every label names its source. The postal code column
        // here is ZIP, not ZIPCODE as on the header and vendor tables.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "ADDRESS1", "Address 1 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "ADDRESS2", "Address 2 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "ADDRESS3", "Address 3 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "COUNTRY", "Country from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CITY", "City from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "STATE", "State from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "ZIP", "Zip from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Customer phones are named PHONE1 and PHONE2 like the header's, so their labels carry
        // from customer master to keep them apart.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "PHONE1", "Phone 1 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "PHONE2", "Phone 2 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "FAX", "Fax from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "PRBTADCD", "Primary bill to address code from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "PRSTADCD", "Primary ship to address code from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "STADDRCD", "Statement Address code", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Salesperson ID and statement address code are customer-only columns and keep plain
        // labels.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "SLPRSNID", "Salesperson ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CHEKBKID", "Checkbook ID from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "PYMTRMID", "Payment terms ID from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Credit limit amount and credit limit period amount pair with the CRLMTTYP list near the
        // end. The credit limit period between them is an integer with Set.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CRLMTAMT", "Credit limit amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CRLMTPER", "Credit limit period", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CRLMTPAM", "Credit limit period amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CURNCYID", "Currency ID from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "RATETPID", "Rate type ID from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Price level also exists on IV00101, added further on as Price level from item master, so
        // this customer copy keeps the plain label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "PRCLEVEL", "Price level", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Minimum payment dollar pairs with the customer MINPYTYP list at the end, and with the
        // Minimum payment percent from customer master computed from RM00101.MINPYPCT.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "MINPYDLR", "Minimum payment dollar from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Finance charge dollar pairs with FNCHATYP, whose codes 1 and 2 are labelled Percent and
        // Amount, and with Finance charge percent computed at the end from FNCHPCNT.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "FINCHDLR", "Finance charge dollar", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Max writeoff amount, column MXWROFAM, pairs with the MXWOFTYP list. The vendor column
        // for the same idea is spelled MXWOFAMT.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "MXWROFAM", "Max writeoff amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "COMMENT1", "Comment 1 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "COMMENT2", "Comment 2 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "USERDEF1", "User defined 1 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "USERDEF2", "User defined 2 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The tax exempt numbers are Strings with no vendor counterpart.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "TAXEXMT1", "Tax exempt 1", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "TAXEXMT2", "Tax exempt 2", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "TXRGNNUM", "Tax registration number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Bank name, bank branch and sales territory are customer-only Strings.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "BANKNAME", "Bank name", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "BNKBRNCH", "Bank branch", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "SALSTERR", "Sales territory", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Customer posting accounts use the same index-to-account lookup as the vendor accounts,
        // each with an empty-string fallback.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Cash account number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMCSHACC),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // The customer account Scripts refer to RM00101 by name, so the customer master must be in
        // scope under that alias. An order with no customer gives a null index and therefore an
        // empty account string.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Accounts receivable account number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMARACC),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Sales account number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMSLSACC),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // This is the third Inventory account label in the list, after the line's INVINDX lookup
        // and before the item master's IVIVINDX lookup; the suffixes keep the three apart.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Inventory account number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMIVACC),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "COGS account number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMCOSACC),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Discounts taken account number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMTAKACC),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Discounts available account number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMAVACC),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Finance charge account number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMFCGACC),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Writeoff account number from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = RM00101.RMWRACC),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // First invoice date returns to plain RM00101 columns. INACTIVE and HOLD are Booleans, and
        // HOLD is labelled from customer master because POP10100 and PM00200 also have HOLD.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "FRSTINDT", "First invoice date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "INACTIVE", "Inactive", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "HOLD", "Hold from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        // Credit card ID and expiry date are customer-only columns.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CRCARDID", "Credit card ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CCRDXPDT", "Credit card expiry date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        // Keep distribution history is KPDSTHST on the customer and item masters, while the vendor
        // flag is KGLDSTHS. The customer copy adds from customer master.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "KPDSTHST", "Keep distribution history from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "KPCALHST", "Keep calendar history from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "KPERHIST", "Keep period history from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "KPTRXHST", "Keep trx history from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        // The customer note pair reads RM00101.NOTEINDX. With no customer row, the index is null
        // and the Note Script returns an empty string.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "NOTEINDX", "Note index from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Note from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = RM00101.NOTEINDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CREATDDT", "Created date from customer master", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "MODIFDT", "Modified date from customer master", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        // RM00103 holds the customer summary totals, which are a separate join from RM00101.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TNSFCLIF", "Total amount of NSF checks life", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "NONSFLIF", "Number of NSF checks life", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "CUSTBLNC", "Customer balance", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Aging period amounts run from 1 to 7 in separate Currency columns. Nothing here labels
        // the periods beyond their numbers.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AGPERAMT_1", "Aging period amount 1", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AGPERAMT_2", "Aging period amount 2", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AGPERAMT_3", "Aging period amount 3", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AGPERAMT_4", "Aging period amount 4", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AGPERAMT_5", "Aging period amount 5", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AGPERAMT_6", "Aging period amount 6", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AGPERAMT_7", "Aging period amount 7", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // The last-activity values in RM00103 are single stored columns, several in date and
        // amount pairs: LASTPYDT with LPYMTAMT, and LSTTRXDT with LSTTRXAM.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "LASTAGED", "Last aged", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "LSTNSFCD", "Last NSF check date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "LPYMTAMT", "Last payment amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "LASTPYDT", "Last payment date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "LSTTRXDT", "Last transaction date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "LSTTRXAM", "Last transaction amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "LSTFCHAM", "Last finance charge amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "UPFCHYTD", "Unpaid finance charges YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Average days-to-pay values use Sum here, as the vendor fields do.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AVDTPLYR", "Average days to pay - LYR from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Sum) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AVDTPLIF", "Average days To pay - Life from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Sum) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "AVGDTPYR", "Average days To pay - Year from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Sum) });
        // The ADTP document counts are integers with the default summary method. They sit beside
        // the average days-to-pay values, which use Sum.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "NUMADTPL", "Number ADTP documents - Life", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "NUMADTPY", "Number ADTP documents - Year", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "NUMADTPR", "Number ADTP documents - LYR", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        // RM00103 uses LTD where PM00201 uses LIFE, for example TDTKNLTD against DISTKNLF, and the
        // labels follow each table's tag.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TDTKNYTD", "Total discounts taken YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TDTKNLYR", "Total discounts taken LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TDTKNLTD", "Total discounts taken LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TDISAYTD", "Total discounts available YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "RETAINAG", "Retainage", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // The NSF totals come as LIFE, at the top of this block, and YTD here; no LYR column is
        // listed.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TNSFCYTD", "Total amount of NSF checks YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "NONSFYTD", "Number of NSF checks YTD", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        // The four unposted amounts split sales and cash, each with an other variant: UNPSTDSA,
        // UNPSTDCA, UNPSTOSA and UNPSTOCA.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "UNPSTDSA", "Unposted sales amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "UNPSTDCA", "Unposted cash amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "UNPSTOSA", "Unposted other sales amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "UNPSTOCA", "Unposted other cash amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "NCSCHPMT", "Non current scheduled payments", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Sales, costs, cash received and finance charges each appear as YTD, LTD and LYR in
        // RM00103, all typed Currency.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLSLYTD", "Total sales YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLSLLTD", "Total sales LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLSLLYR", "Total sales LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TCOSTYTD", "Total costs YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TCOSTLTD", "Total costs LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TCOSTLYR", "Total costs LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TCSHRYTD", "Total cash received YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TCSHRLTD", "Total cash received LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TCSHRLYR", "Total cash received LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TFNCHYTD", "Total finance charges YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TFNCHLTD", "Total finance charges LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TFNCHLYR", "Total finance charges LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // FNCHCYTD and FNCHLYRC are labelled CYTD and LYR calendar, separate from the TFNCH set
        // just above.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "FNCHCYTD", "Finance charges CYTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "FNCHLYRC", "Finance charges LYR calendar", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TBDDTYTD", "Total bad debt YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TBDDTLYR", "Total bad deb LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TBDDTLTD", "Total bad debt LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TWVFCYTD", "Total waived FC YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TWVFCLTD", "Total waived FC LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TWVFCLYR", "Total waived FC LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TWROFYTD", "Total writeoffs YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TWROFLTD", "Total writeoffs LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TWROFLYR", "Total writeoffs LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // The invoice and finance charge counts are Integer fields with no SummaryMethod, so they
        // keep the FieldMetadata default.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLINYTD", "Total number of invoices YTD", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLINLTD", "Total number of invoices LTD", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLINLYR", "Total number of invoices LYR", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLFCYTD", "Total number of finance charges YTD", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLFCLTD", "Total number of finance charges LTD", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLFCLYR", "Total number of finance charges LYR", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false));
        // WROFSLIF, WROFSLYR and WROFSYTD exist with the same names in PM00201 and RM00103. These
        // customer copies add from customer master.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "WROFSLIF", "Write offs LIFE from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "WROFSLYR", "Write offs LYR from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "WROFSYTD", "Write offs YTD from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // High balance comes as LYR, YTD and LTD here, while PM00201 offers a single HIESTBAL.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "HIBALLYR", "High balance LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "HIBALYTD", "High balance YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "HIBALLTD", "High balance LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "LASTSTDT", "Last statement date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "LSTSTAMT", "Last statement amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "DEPRECV", "Deposits received", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // On order amount from customer master is read from RM00103. It is the third ONORDAMT in
        // the list, after POP10100 and PM00201.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "ONORDAMT", "On order amount from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // The block returns to RM00101 for the revalue flag, finance charge ID and governmental
        // IDs. The grace periods that follow are integers with Set.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "Revalue_Customer", "Revalue customer", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "FINCHID", "Finance charge ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "GOVCRPID", "Governmental corporate ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "GOVINDID", "Governmental individual ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "DISGRPER", "Discount grace period from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "DOCFMTID", "Document format ID from customer master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "DUEGRPER", "Due date grace period from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "PHONE3", "Phone 3 from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        // Total returns come from RM00103 as LTD, LYR and YTD. The vendor returns set is RTRNSYTD,
        // RTRNSLIF and RTRNSLYR in PM00201.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLRTLTD", "Total returns LTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLRTLYR", "Total returns LYR", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00103", "TTLRTYTD", "Total returns YTD", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Change order flag appears once from POP10100 and once from POP10110, and the labels keep
        // the two apart.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "Change_Order_Flag", "Change order flag from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        // The header grace periods use Set here, where PurchaseOrder.GetFields gives the same
        // svPopHeader columns SummaryMethod None.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "DISGRPER", "Discount grace period", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "DUEGRPER", "Due Date grace period", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "PHONE3", "Phone 3 from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        // PO_Field_Changes is read from POP10100 because PurchaseOrder's svPopHeader select does
        // not include it. It is typed String.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "PO_Field_Changes", "PO field changes", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Revision number and TRX source are in PurchaseOrder's svPopHeader select list, so they
        // resolve for rows from either stacked header table.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "Revision_Number", "Revision number", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // PurchaseOrder's svPopHeader view fills TRXSORCE with an empty string literal for every
        // POP10100 row.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "TRXSORCE", "TRX source", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Item master fields from IV00101, joined through the line's item number.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ITEMDESC", "Item description from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The item note pair reads IV00101.NOTEINDX. If no IV00101 row is joined, the index is
        // null and the Note Script returns an empty string.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "NOTEINDX", "Note index from item master", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { DecimalPlaces = 0, SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Note from item master", lanleRa.Microservice.Shared.Enums.FieldType.Note, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = IV00101.NOTEINDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ITMSHNAM", "Item short name", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ITMGEDSC", "Item generic description", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Standard and current cost are item master Currency values, separate from the line's
        // UNITCOST.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "STNDCOST", "Standard cost", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "CURRCOST", "Current cost", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ITMTSHID", "Item tax schedule ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Item posting accounts resolve each IV00101 index to an account string, or to an empty
        // string when no account matches.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Inventory account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVIVINDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // The item account Scripts refer to IV00101 by name, so the item master must be in scope
        // under that alias. Each one reads a single index column, such as IVIVOFIX here, against
        // GL00105.ACTINDX.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Inventory offset account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVIVOFIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "COGS account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVCOGSIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Sales account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVSLSIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Sales discounts account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVSLDSIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Sales returns account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVSLRNIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "In use account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVINUSIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "In service account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVINSVIX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Damaged account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVDMGIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Variances account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVVARIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // DPSHPIDX and ASMVRIDX, like PURPVIDX, are item index columns whose names do not start
        // with IV. The Script pattern is the same for all of them.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Drop ship account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.DPSHPIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Purchase price variance account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.PURPVIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Inventory returns account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVRETIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Assembly variance account number from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.ASMVRIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ITMCLSCD", "Item class code", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Lot type is a String, and ITMCLSCD before it is the item class; both are plain IV00101
        // columns.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "LOTTYPE", "Lot type", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The item master keep-history flags keep plain labels, although the vendor and customer
        // copies of KPERHIST, KPTRXHST and KPCALHST carry suffixes.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "KPERHIST", "Keep period history", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "KPTRXHST", "Keep transaction history", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "KPCALHST", "Keep calendar history", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "KPDSTHST", "Keep distribution history", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ALWBKORD", "Allow back orders", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "UOMSCHDL", "U of M schedule", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ALTITEM1", "Alternate item 1", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ALTITEM2", "Alternate item 2", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // User category values 1 to 6 are six separate String columns, with no list of allowed
        // values here.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "USCATVLS_1", "User category value 1", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "USCATVLS_2", "User category value 2", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "USCATVLS_3", "User category value 3", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "USCATVLS_4", "User category value 4", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "USCATVLS_5", "User category value 5", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "USCATVLS_6", "User category value 6", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Master record type, and warranty days further on, are integers with Set.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "MSTRCDTY", "Master record type", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "MODIFDT", "Modified date from item master", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "CREATDDT", "Created date from item master", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "WRNTYDYS", "Warranty days", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "PRCLEVEL", "Price level from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // These inflation and monetary correction accounts read IV00101 like the accounts above,
        // but their labels omit from item master. No other table in this list supplies the same
        // accounts.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "COGS inflation account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.CGSINFLX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "COGS monetary correction account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.CGSMCIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Inventory inflation account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVINFIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Inventory monetary correction account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.INVMCIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ITEMCODE", "Item code", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "LASTGENSN", "Last generated serial number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // ITEMCODE, LASTGENSN and PriceGroup are plain IV00101 Strings.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "PriceGroup", "Price group", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Purch inflation account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.PINFLIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Purch monetary correction account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.PURMCIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // Purchasing and selling units of measure are item master values; the line's own unit is
        // UOFM on svPOPLine.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "PRCHSUOM", "Purchasing U of M", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "SELNGUOM", "Selling U of M", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Tax commodity code is an IV00101 String with no line copy.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "TCC", "Tax commodity code", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Unrealized purchase price variance account number", lanleRa.Microservice.Shared.Enums.FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.UPPVIDX),'')", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "LOCNCODE", "Location code from item master", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The line's change order flag comes from POP10110 and keeps the plain label. The POP10100
        // copy earlier adds from purchase transactions.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "Change_Order_Flag", "Change order flag", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        // The list returns to svPOPLine here for release dates, tax schedules and the line's own
        // shipping and address data.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "RELEASEBYDATE", "Release by date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "Released_Date", "Released date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        // Purchase_Item_Tax_Schedu and Purchase_Site_Tax_Schedu are the column names as held in
        // the table, shorter than their labels; a field's column must match the table.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "Purchase_Item_Tax_Schedu", "Purchase item tax schedule ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "Purchase_Site_Tax_Schedu", "Purchase site tax schedule ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // BSIVCTTL is also in PurchaseOrder's header select list, but here it is read from
        // svPOPLine.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "BSIVCTTL", "Based on invoice total", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "TAXAMNT", "Tax amount from purchase line item", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "Landed_Cost_Group_ID", "Landed cost group ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Shipping method appears four times: on the header, the vendor master, the customer
        // master and this line copy, each labelled by its source.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "SHIPMTHD", "Shipping method from purchase line item", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Original promised date sits beside the line and header promised dates, and the first and
        // last receipt dates follow it; all are DateTime.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ORIGPRMDATE", "Original promised date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "FSTRCPTDT", "First receipt date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "LSTRCPTDT", "Last receipt date", lanleRa.Microservice.Shared.Enums.FieldType.DateTime, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ADRSCODE", "Address code", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // The line's address columns keep plain labels such as Address 1. That is why the header,
        // vendor and customer copies of the same columns add a source to theirs.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "CMPNYNAM", "Company name", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "CONTACT", "Contact", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ADDRESS1", "Address 1", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ADDRESS2", "Address 2", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ADDRESS3", "Address 3", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "CITY", "City", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "STATE", "State", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ZIPCODE", "Zip code", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "COUNTRY", "Country", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "PHONE1", "Phone 1", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "PHONE2", "Phone 2", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "PHONE3", "Phone 3", lanleRa.Microservice.Shared.Enums.FieldType.Text, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "FAX", "Fax", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // Address source is the one list here that starts at 0 with "None"; codes 0 to 4 are
        // labelled.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ADDRSOURCE", "Address source", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "None"),
                new FieldListItemMetadata(1, "Ship to"),
                new FieldListItemMetadata(2, "Purchase"),
                new FieldListItemMetadata(3, "Site"),
                new FieldListItemMetadata(4, "Company")
            }
        });
        // Purchase site tax schedule source labels codes 0 to 5, with 0 as None, so a stored zero
        // shows a label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "PURCHSITETXSCHSRC", "Purchase site tax schedule source", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "None"),
                new FieldListItemMetadata(1, "Company"),
                new FieldListItemMetadata(2, "Single-use"),
                new FieldListItemMetadata(3, "Purchase"),
                new FieldListItemMetadata(4, "Ship to"),
                new FieldListItemMetadata(5, "Site")
            }
        });
        // Project number and cost category ID are svPOPLine Strings with no list or script.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ProjNum", "Project number", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "CostCatID", "Cost category ID", lanleRa.Microservice.Shared.Enums.FieldType.String, false));
        // POP10500 supplies the quantity totals and landed cost in this block, and these are the
        // only POP10500 fields in the list. That table must be in scope under its own name for
        // them to resolve.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10500", "QTYINVCD", "Quantity invoiced", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10500", "QTYINVRESERVE", "Quantity invoice reserve", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10500", "QTYREJ", "Quantity rejected", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10500", "QTYRESERVED", "Quantity reserved", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10500", "QTYMATCH", "Quantity matched", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10500", "QTYSHPPD", "Quantity shipped", lanleRa.Microservice.Shared.Enums.FieldType.Number, false));
        // Total landed cost amount is Currency, while the quantities above it are Number.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10500", "Total_Landed_Cost_Amount", "Total landed cost amount", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false));
        // Planned supply ID is an integer identifier from POP10110 with Set.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "PLNNDSPPLID", "Planned supply ID", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Item tracking option uses codes 1 to 3, with 1 as None, the same codes as the item
        // master copy further on; zero has no label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "ITMTRKOP", "Item tracking option", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "None"),
                new FieldListItemMetadata(2, "Serial numbers"),
                new FieldListItemMetadata(3, "Lot numbers")
            }
        });
        // The original status adds code 0 with an empty label, so zero shows as blank; codes 1 to
        // 6 match the line status list.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "PO_Line_Status_Orig", "PO line status orig", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, ""),
                new FieldListItemMetadata(1, "New"),
                new FieldListItemMetadata(2, "Released"),
                new FieldListItemMetadata(3, "Change order"),
                new FieldListItemMetadata(4, "Received"),
                new FieldListItemMetadata(5, "Closed"),
                new FieldListItemMetadata(6, "Canceled")
            }
        });
        // Rate calculation codes: 0 none, 1 multiply, 2 divide. The header copy below uses the
        // same codes.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "RATECALC", "Rate calculation method", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "(None)"),
                new FieldListItemMetadata(1, "Multiply"),
                new FieldListItemMetadata(2, "Divide")
            }
        });
        // Free on board uses codes 1 to 3, with 1 as None, the same as the vendor master's
        // FREEONBOARD list near the end. This line copy keeps the plain label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "FREEONBOARD", "Free on board", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "None"),
                new FieldListItemMetadata(2, "Origin"),
                new FieldListItemMetadata(3, "Destination")
            }
        });

        // Document status labels 0 as Unposted and 1 as Posted; any other stored value shows no
        // label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "ASI_Document_Status", "Document status", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "Unposted"),
                new FieldListItemMetadata(1, "Posted")
            }
        });
        // The header status uses the same codes 1 to 6 as the line status at the top, with no
        // label for zero. PO_Status_Orig further on adds an empty label for 0.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "POSTATUS", "PO status", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "New"),
                new FieldListItemMetadata(2, "Released"),
                new FieldListItemMetadata(3, "Change order"),
                new FieldListItemMetadata(4, "Received"),
                new FieldListItemMetadata(5, "Closed"),
                new FieldListItemMetadata(6, "Canceled")
            }
        });
        // The header copy of rate calculation adds from purchase transactions to its label because
        // POP10110 supplies a line copy with the plain label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "RATECALC", "Rate calculation method from purchase transactions", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "(None)"),
                new FieldListItemMetadata(1, "Multiply"),
                new FieldListItemMetadata(2, "Divide")
            }
        });
        // Code 0 has an empty label; codes 1 to 9 list the currency conversion states.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "MCTRXSTT", "Multicurrency transaction state", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, ""),
                new FieldListItemMetadata(1, "No Euro"),
                new FieldListItemMetadata(2, "Non-Denomination to non-denomination"),
                new FieldListItemMetadata(3, "Non-denomination to Euro"),
                new FieldListItemMetadata(4, "Non-Denomination to denomination"),
                new FieldListItemMetadata(5, "Denomination to non-denomination"),
                new FieldListItemMetadata(6, "Denomination to denomination"),
                new FieldListItemMetadata(7, "Denomination to Euro"),
                new FieldListItemMetadata(8, "Euro to denomination"),
                new FieldListItemMetadata(9, "Euro to non-denomination")
            }
        });
        // Status group has two codes, 1 Active and 2 Closed. PurchaseOrder.GetFields lists the
        // same svPopHeader column under the same label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPopHeader", "STATGRP", "Status group", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "Active"),
                new FieldListItemMetadata(2, "Closed")
            }
        });
        // Vendor status uses codes 1 to 3, and zero has no label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "VENDSTTS", "Vendor status", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "Active"),
                new FieldListItemMetadata(2, "Inactive"),
                new FieldListItemMetadata(3, "Temporary")
            }
        });
        // The 1099 type codes run 1 to 4, and it is 1, not 0, that is labelled Not a 1099 vendor.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "TEN99TYPE", "1099 type", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "Not a 1099 vendor"),
                new FieldListItemMetadata(2, "Dividend"),
                new FieldListItemMetadata(3, "Interest"),
                new FieldListItemMetadata(4, "Miscellaneous")
            }
        });
        // Minimum payment type labels 0 No minimum, 1 Percent and 2 Amount. By those labels, code
        // 1 goes with the percent computed at the end from PM00200.MINPYPCT and code 2 with
        // MINPYDLR.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "MINPYTYP", "Minimum payment type", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "No minimum"),
                new FieldListItemMetadata(1, "Percent"),
                new FieldListItemMetadata(2, "Amount")
            }
        });
        // Maximum invoice amount labels 0 No maximum and 1 Amount; the amount itself is MAXINDLR.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "MXIAFVND", "Maximum invoice amount for vendors", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "No maximum"),
                new FieldListItemMetadata(1, "Amount")
            }
        });
        // Post to cash account from has two codes, 0 Checkbook and 1 Vendor. The customer
        // counterpart is DEFCACTY, with 0 Checkbook and 1 Customer.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "PTCSHACF", "Post to cash account from", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "Checkbook"),
                new FieldListItemMetadata(1, "Vendor")
            }
        });
        // The vendor credit limit list is the column CREDTLMT, while the customer's is CRLMTTYP.
        // Both use 0 No credit, 1 Unlimited and 2 Amount.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "CREDTLMT", "Credit limit", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "No credit"),
                new FieldListItemMetadata(1, "Unlimited"),
                new FieldListItemMetadata(2, "Amount")
            }
        });
        // Writeoff uses 0 Not allowed, 1 Unlimited and 2 Maximum, the same codes as the customer's
        // MXWOFTYP.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "WRITEOFF", "Writeoff", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "Not allowed"),
                new FieldListItemMetadata(1, "Unlimited"),
                new FieldListItemMetadata(2, "Maximum")
            }
        });
        // Post_Results_To is a column on both masters with codes 0 and 1 but different labels:
        // payables and purchasing here, receivables and sales on RM00101.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "Post_Results_To", "Post results to", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "Payables/discount account"),
                new FieldListItemMetadata(1, "Purchasing offset account")
            }
        });
        // The vendor copy of free on board adds from vendor master because svPOPLine has a
        // FREEONBOARD column too.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("PM00200", "FREEONBOARD", "Free on board from vendor master", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "None"),
                new FieldListItemMetadata(2, "Origin"),
                new FieldListItemMetadata(3, "Destination")
            }
        });
        // Credit limit type is labelled from customer master even though its column name,
        // CRLMTTYP, is not shared with the vendor table.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "CRLMTTYP", "Credit limit type from customer master", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "No credit"),
                new FieldListItemMetadata(1, "Unlimited"),
                new FieldListItemMetadata(2, "Amount")
            }
        });
        // The customer minimum payment type uses the same three codes as the vendor list, and its
        // percent is computed at the end from RM00101.MINPYPCT.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "MINPYTYP", "Minimum payment type from customer master", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "No minimum"),
                new FieldListItemMetadata(1, "Percent"),
                new FieldListItemMetadata(2, "Amount")
            }
        });
        // Finance charge amount type labels 0 None, 1 Percent and 2 Amount. The percent is
        // FNCHPCNT divided by 10000.0 at the end, and the amount is FINCHDLR.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "FNCHATYP", "Finance charge amount type", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "None"),
                new FieldListItemMetadata(1, "Percent"),
                new FieldListItemMetadata(2, "Amount")
            }
        });
        // MXWOFTYP pairs with the MXWROFAM amount field earlier in the customer block.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "MXWOFTYP", "Maximum writeoff type", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "Not allowed"),
                new FieldListItemMetadata(1, "Unlimited"),
                new FieldListItemMetadata(2, "Maximum")
            }
        });
        // Balance type is 0 Open item or 1 Balance forward; no other code has a label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "BALNCTYP", "Balance type", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "Open item"),
                new FieldListItemMetadata(1, "Balance forward")
            }
        });
        // Statement cycle codes run 1 to 7, from No statement to Quarterly, and zero has no label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "STMTCYCL", "Statement cycle", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "No statement"),
                new FieldListItemMetadata(2, "Weekly"),
                new FieldListItemMetadata(3, "Biweekly"),
                new FieldListItemMetadata(4, "Semimonthly"),
                new FieldListItemMetadata(5, "Monthly"),
                new FieldListItemMetadata(6, "Bimonthly"),
                new FieldListItemMetadata(7, "Quarterly")
            }
        });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "DEFCACTY", "Default cash account type", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "Checkbook"),
                new FieldListItemMetadata(1, "Customer")
            }
        });
        // The customer copy of Post_Results_To adds from customer master because PM00200 has the
        // same column.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("RM00101", "Post_Results_To", "Post results to from customer master", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "Receivables/discount account"),
                new FieldListItemMetadata(1, "Sales offset account")
            }
        });
        // PO status orig is read from POP10100, which is not in PurchaseOrder's svPopHeader select
        // list. Like PO line status orig, it labels 0 with an empty string and 1 to 6 with the
        // status names.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10100", "PO_Status_Orig", "PO status orig", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, ""),
                new FieldListItemMetadata(1, "New"),
                new FieldListItemMetadata(2, "Released"),
                new FieldListItemMetadata(3, "Change order"),
                new FieldListItemMetadata(4, "Received"),
                new FieldListItemMetadata(5, "Closed"),
                new FieldListItemMetadata(6, "Canceled")
            }
        });
        // Item type codes run 1 to 6, and zero has no label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ITEMTYPE", "Item type", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "Sales inventory"),
                new FieldListItemMetadata(2, "Discontinued"),
                new FieldListItemMetadata(3, "Kit"),
                new FieldListItemMetadata(4, "Misc charges"),
                new FieldListItemMetadata(5, "Services"),
                new FieldListItemMetadata(6, "Flat fee")
            }
        });
        // Tax options use 1 Taxable, 2 Nontaxable and 3 Base on customers, the same codes as
        // Purchase IV item taxable on the line at the end.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "TAXOPTNS", "Tax options", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "Taxable"),
                new FieldListItemMetadata(2, "Nontaxable"),
                new FieldListItemMetadata(3, "Base on customers")
            }
        });
        // The item master tracking option adds from item master because POP10110 has ITMTRKOP with
        // the plain label.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ITMTRKOP", "Item tracking option from item master", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "None"),
                new FieldListItemMetadata(2, "Serial numbers"),
                new FieldListItemMetadata(3, "Lot numbers")
            }
        });
        // Valuation method codes 1 to 5 are shared with the POP10110 copy below, so a change to
        // one list has to be made to the other.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "VCTNMTHD", "Valuation method from item master", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "FIFO perpetual"),
                new FieldListItemMetadata(2, "LIFO perpetual"),
                new FieldListItemMetadata(3, "Average perpetual"),
                new FieldListItemMetadata(4, "FIFO periodic"),
                new FieldListItemMetadata(5, "LIFO periodic")
            }
        });
        // ABC codes are stored as 1 to 4, with 1 meaning none; the letter shown is one code
        // behind, so 2 shows as A.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "ABCCODE", "ABC code", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "None"),
                new FieldListItemMetadata(2, "A"),
                new FieldListItemMetadata(3, "B"),
                new FieldListItemMetadata(4, "C")
            }
        });
        // Kit COGS account source labels 0 From component item and 1 From kit item.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "KTACCTSR", "Kit COGS account source", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(0, "From component item"),
                new FieldListItemMetadata(1, "From kit item")
            }
        });
        // Price method codes run 1 to 6: currency amount, percent of list price, then markup and
        // margin over current or standard cost.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("IV00101", "PRICMTHD", "Price method", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "Currency amount"),
                new FieldListItemMetadata(2, "% of list price"),
                new FieldListItemMetadata(3, "% markup - current cost"),
                new FieldListItemMetadata(4, "% markup - standard cost"),
                new FieldListItemMetadata(5, "% margin - current cost"),
                new FieldListItemMetadata(6, "% margin - standard cost")
            }
        });
        // The line valuation method from POP10110 keeps the plain label, while the IV00101 copy
        // adds from item master.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("POP10110", "VCTNMTHD", "Valuation method", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "FIFO perpetual"),
                new FieldListItemMetadata(2, "LIFO perpetual"),
                new FieldListItemMetadata(3, "Average perpetual"),
                new FieldListItemMetadata(4, "FIFO periodic"),
                new FieldListItemMetadata(5, "LIFO periodic")
            }
        });
        // Purchase IV item taxable is a svPOPLine list with the same three codes as the item
        // master's TAXOPTNS.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("svPOPLine", "Purchase_IV_Item_Taxable", "Purchase IV item taxable", lanleRa.Microservice.Shared.Enums.FieldType.List, false)
        {
            ListItems = new List<FieldListItemMetadata>()
            {
                new FieldListItemMetadata(1, "Taxable"),
                new FieldListItemMetadata(2, "Nontaxable"),
                new FieldListItemMetadata(3, "Base on customers")
            }
        });
        // The stored weight is a whole number in hundredths, so it is converted to numeric and
        // divided by 100; a stored 1250 gives 12.50.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Item shipping weight", lanleRa.Microservice.Shared.Enums.FieldType.Number, false) { Script = "convert(numeric(18,2),IV00101.ITEMSHWT) / 100", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL), SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // The stored count is one too high, as with the originating field; a stored 3 gives 2.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Decimal places currency", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { Script = "svPOPLine.DECPLCUR - 1", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL), SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // DECPLQTY is adjusted the same way as DECPLCUR, so a stored 1 gives 0 and a stored 6
        // gives 5. The Script does no clamping, so a stored 0 gives -1.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Decimal places QTYS", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false) { Script = "svPOPLine.DECPLQTY - 1", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL), SummaryMethod = nameof(lanleRa.Microservice.Shared.Enums.SummaryMethod.Set) });
        // Percentages are stored scaled by 10000, so a stored 250000 gives 25. Dividing by 10000.0
        // keeps the fraction of an integer column as well.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Discount percent amount", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false) { Script = "svPopHeader.DSCPCTAM / 10000.0", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // These two header percents read svPopHeader.DSCPCTAM and svPopHeader.TRDPCTPR, which
        // PurchaseOrder's select list includes although no plain field exposes them. A stored 1250
        // gives 0.125.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Trade discount percent (precise)", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false) { Script = "svPopHeader.TRDPCTPR / 10000.0", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // Minimum payment percent reads PM00200 by alias, so it also needs the vendor master in
        // scope. With no vendor row the division yields null, and unlike the lookup Scripts no
        // isnull replaces it.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Minimum payment percent", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false) { Script = "PM00200.MINPYPCT / 10000.0", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        // Customer discount and the two customer percents after it read RM00101. An order without
        // a customer gives null for all three, since no isnull wraps the division.
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Customer discount", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false) { Script = "RM00101.CUSTDISC / 10000.0", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Minimum payment percent from customer master", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false) { Script = "RM00101.MINPYPCT / 10000.0", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });
        fields.Add(new lanleRa.Microservice.Shared.Response.FieldMetadata("", "Finance charge percent", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false) { Script = "RM00101.FNCHPCNT / 10000.0", ScriptLanguage = nameof(lanleRa.Microservice.Shared.Enums.ScriptLanguage.SQL) });

        // The list is handed over whole; the response keeps the same list instance.
        FieldMetadataResponse response = new FieldMetadataResponse();
        response.Fields = fields;

        // The response is returned with the list exactly as built. Nothing sorts, filters or
        // deduplicates the fields, so the order of the Add calls is the order a caller receives.
        return response;
    }
}
