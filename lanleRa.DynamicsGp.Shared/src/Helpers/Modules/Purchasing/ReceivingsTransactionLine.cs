/*
 * Describes a receiving-line data source as SQL plus metadata that callers combine. GetTables
 * supplies one SQL text that stacks unposted and posted receipt lines under the alias
 * svReceivingLine. GetFields describes the columns of that result, with labels, types, code lists,
 * sum rules and two computed SQL columns, and GetFieldName maps numeric field numbers onto the
 * same alias and column names. GetSplitQueryRestrictions reads the creation date range of both
 * header tables and splits it into one restriction per month. The alias, column names and PSTGSTUS
 * codes must stay the same across all four methods, because each one refers to the others' names.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing
{
    /// <summary>
    /// Helper for DynamicsGp (Purchasing) Receivings Transaction Line screen.
    /// </summary>
    public static class ReceivingsTransactionLine
    {
        /// <summary>
        /// The field name mappings for Receivings Transaction Line
        /// </summary>
        /// <param name="fieldNumber">Field number</param>
        /// <returns>Tuple pair: Item1 = Table prefix, Item2 = Field name</returns>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // Works as a fixed lookup from field number to an (alias, column) pair, and the order
            // of the cases does not matter. For example, 29553 yields ("svReceivingLine",
            // "ITEMNMBR") and 29600 yields ("svReceivingLine", "QTYSHPPD"). Each column named here
            // must also appear in both select lists and in GetFields, or a lookup will point at a
            // column the query does not return.
            switch (fieldNumber)
            {
                case 29558: return new Tuple<string, string>("svReceivingLine", "ACTLSHIP");
                case 29587: return new Tuple<string, string>("svReceivingLine", "BSIVCTTL");
                case 29387: return new Tuple<string, string>("svReceivingLine", "BACHNUMB");
                case 29386: return new Tuple<string, string>("svReceivingLine", "BCHSOURC");
                case 29581: return new Tuple<string, string>("svReceivingLine", "BOLPRONUMBER");
                case 29582: return new Tuple<string, string>("svReceivingLine", "Capital_Item");
                case 29559: return new Tuple<string, string>("svReceivingLine", "COMMNTID");
                case 29598: return new Tuple<string, string>("svReceivingLine", "CostCatID");
                case 29571: return new Tuple<string, string>("svReceivingLine", "COSTCODE");
                case 29572: return new Tuple<string, string>("svReceivingLine", "COSTTYPE");
                case 29411: return new Tuple<string, string>("svReceivingLine", "CREATDDT");
                case 29416: return new Tuple<string, string>("svReceivingLine", "CURNCYID");
                case 29574: return new Tuple<string, string>("svReceivingLine", "CURRNIDX");
                case 29566: return new Tuple<string, string>("svReceivingLine", "DECPLCUR");
                case 29567: return new Tuple<string, string>("svReceivingLine", "DECPLQTY");
                case 29424: return new Tuple<string, string>("svReceivingLine", "DENXRATE");
                case 29420: return new Tuple<string, string>("svReceivingLine", "XCHGRATE");
                case 29563: return new Tuple<string, string>("svReceivingLine", "EXTDCOST");
                case 29384: return new Tuple<string, string>("svReceivingLine", "GLPOSTDT");
                // The empty prefix and a display name, not a column, match the computed "Inventory
                // account" entry in GetFields. That entry is a SQL script over
                // svReceivingLine.INVINDX, not a column of the view.
                case 29560: return new Tuple<string, string>("", "Inventory account");
                case 29607: return new Tuple<string, string>("svReceivingLine", "INVRETNUM");
                case 29554: return new Tuple<string, string>("svReceivingLine", "ITEMDESC");
                case 29553: return new Tuple<string, string>("svReceivingLine", "ITEMNMBR");
                case 29568: return new Tuple<string, string>("svReceivingLine", "ITMTRKOP");
                case 29570: return new Tuple<string, string>("svReceivingLine", "JOBNUMBR");
                case 29605: return new Tuple<string, string>("svReceivingLine", "Landed_Cost");
                case 29604: return new Tuple<string, string>("svReceivingLine", "Landed_Cost_Group_ID");
                case 29564: return new Tuple<string, string>("svReceivingLine", "LOCNCODE");
                case 29412: return new Tuple<string, string>("svReceivingLine", "MODIFDT");
                case 29565: return new Tuple<string, string>("svReceivingLine", "NONINVEN");
                case 29580: return new Tuple<string, string>("svReceivingLine", "ODECPLCU");
                case 29579: return new Tuple<string, string>("svReceivingLine", "OREXTCST");
                case 29589: return new Tuple<string, string>("svReceivingLine", "ORTAXAMT");
                case 29578: return new Tuple<string, string>("svReceivingLine", "ORUNTCST");
                case 29552: return new Tuple<string, string>("svReceivingLine", "PONUMBER");
                case 29550: return new Tuple<string, string>("svReceivingLine", "POPRCTNM");
                case 29381: return new Tuple<string, string>("svReceivingLine", "POPTYPE");
                case 29408: return new Tuple<string, string>("svReceivingLine", "POSTEDDT");
                case 29409: return new Tuple<string, string>("svReceivingLine", "PTDUSRID");
                case 29594: return new Tuple<string, string>("svReceivingLine", "PSTGSTUS");
                case 29583: return new Tuple<string, string>("svReceivingLine", "Product_Indicator");
                case 29597: return new Tuple<string, string>("svReceivingLine", "ProjNum");
                case 29585: return new Tuple<string, string>("svReceivingLine", "Purchase_Item_Tax_Schedu");
                case 29584: return new Tuple<string, string>("svReceivingLine", "Purchase_IV_Item_Taxable");
                // Like "Inventory account", this pairs an empty prefix with the display name of a
                // computed GetFields entry. That entry is built from svReceivingLine.PURPVIDX.
                case 29593: return new Tuple<string, string>("", "Purchase price variance index");
                case 29586: return new Tuple<string, string>("svReceivingLine", "Purchase_Site_Tax_Schedu");
                case 29611: return new Tuple<string, string>("svReceivingLine", "QTYINVRESERVE");
                case 29601: return new Tuple<string, string>("svReceivingLine", "QTYINVCD");
                case 29596: return new Tuple<string, string>("svReceivingLine", "QTYMATCH");
                case 29602: return new Tuple<string, string>("svReceivingLine", "QTYREJ");
                case 29610: return new Tuple<string, string>("svReceivingLine", "QTYRESERVED");
                case 29600: return new Tuple<string, string>("svReceivingLine", "QTYSHPPD");
                case 29423: return new Tuple<string, string>("svReceivingLine", "RATECALC");
                case 29383: return new Tuple<string, string>("svReceivingLine", "receiptdate");
                case 29551: return new Tuple<string, string>("svReceivingLine", "RCPTLNNM");
                case 29606: return new Tuple<string, string>("svReceivingLine", "RCPTRETNUM");
                case 29588: return new Tuple<string, string>("svReceivingLine", "TAXAMNT");
                case 29415: return new Tuple<string, string>("svReceivingLine", "Tax_Date");
                case 29609: return new Tuple<string, string>("svReceivingLine", "Total_Landed_Cost_Amount");
                case 29569: return new Tuple<string, string>("svReceivingLine", "TRXSORCE");
                case 29561: return new Tuple<string, string>("svReceivingLine", "UOFM");
                case 29557: return new Tuple<string, string>("svReceivingLine", "UMQTYINB");
                case 29562: return new Tuple<string, string>("svReceivingLine", "UNITCOST");
                case 29410: return new Tuple<string, string>("svReceivingLine", "USER2ENT");
                case 29382: return new Tuple<string, string>("svReceivingLine", "VNDDOCNM");
                case 29388: return new Tuple<string, string>("svReceivingLine", "VENDORID");
                case 29556: return new Tuple<string, string>("svReceivingLine", "VNDITDSC");
                case 29389: return new Tuple<string, string>("svReceivingLine", "VENDNAME");
                // Field numbers with no case here return null instead of throwing, so callers must
                // check for null before using Item1 or Item2.
                default: return null;
            }
        }

        /// <summary>
        /// Gets the View listing all database tables this helper uses.
        /// </summary>
        /// <returns>List of TableMetadata.</returns>
        public static List<TableMetadata> GetTables()
        {
            // Returns exactly one entry: the union SQL as the source text and "svReceivingLine" as
            // its alias. The script fields in GetFields write svReceivingLine.INVINDX and
            // svReceivingLine.PURPVIDX, so renaming the alias here would break them along with
            // every prefix in GetFieldName and GetFields.
            return new List<TableMetadata>()
            {
                new TableMetadata(GetReceivingLineView(), "svReceivingLine")
            };
        }

        /// <summary>
        /// Stacks the work-table query and the history-table query into one result, so one receipt
        /// line can be queried no matter whether it is posted.
        /// </summary>
        private static string GetReceivingLineView()
        {
            var sb = new StringBuilder();

            // UNION ALL pairs columns by position, not by name, so the two select lists must keep
            // the same count and order. It also keeps every row and does not remove duplicates.
            // SQL Server requires an alias on each derived table, which is why
            // svReceivingsLineWork and svReceivingsLineHist are given, even though the outer query
            // never refers to them.
            sb.Append("select * from (" + GetReceivingWorkLineView() + ") svReceivingsLineWork union all ");
            sb.Append("select * from (" + GetReceivingHistLineView() + ") svReceivingsLineHist");

            return sb.ToString();
        }

        /// <summary>
        /// Builds the select over the work tables: POP10310 lines joined to POP10300 headers,
        /// POP10500 vendor data and PM00200 vendor names.
        /// </summary>
        private static string GetReceivingWorkLineView()
        {
            var sb = new StringBuilder();

            // Names that exist in more than one joined table are qualified with POP10310, POP10300
            // or POP10500. SQL Server rejects an unqualified name as ambiguous if more than one
            // joined table has it, so each bare name here has to resolve to exactly one table.
            sb.Append("select POP10310.POPRCTNM, POP10310.RCPTLNNM, POP10310.PONUMBER, POP10310.ITEMNMBR, ITEMDESC, VNDITDSC, ");
            // INVINDX is selected even though GetFields does not list it as a field. The
            // "Inventory account" script reads svReceivingLine.INVINDX to find the account number,
            // so removing the column breaks that script.
            sb.Append("POP10310.UMQTYINB, POP10310.ACTLSHIP, COMMNTID, POP10310.INVINDX, POP10310.UOFM, UNITCOST, EXTDCOST, LOCNCODE, ");
            sb.Append("NONINVEN, DECPLCUR, DECPLQTY, ITMTRKOP, POP10310.TRXSORCE, POP10310.JOBNUMBR, POP10310.COSTCODE, POP10310.COSTTYPE, ");
            sb.Append("POP10310.CURRNIDX, ORUNTCST, POP10310.OREXTCST, ODECPLCU, BOLPRONUMBER, POP10310.Capital_Item, ");
            sb.Append("POP10310.Product_Indicator, Purchase_IV_Item_Taxable, Purchase_Item_Tax_Schedu, ");
            // PURPVIDX is kept for the same reason as INVINDX: the "Purchase price variance index"
            // script in GetFields looks it up in GL00105.
            sb.Append("Purchase_Site_Tax_Schedu, POP10310.BSIVCTTL, POP10310.TAXAMNT, POP10310.ORTAXAMT, POP10310.PURPVIDX, Landed_Cost_Group_ID, Landed_Cost, ");
            // Total_Landed_Cost_Amount is taken from the header table, so every line of a receipt
            // shows the same header value.
            sb.Append("RCPTRETNUM, INVRETNUM, ProjNum, CostCatID, QTYSHPPD, QTYINVCD, QTYREJ, QTYRESERVED, QTYINVRESERVE, POP10300.Total_Landed_Cost_Amount, ");
            // POPTYPE and VENDORID come from POP10500 and VENDNAME from PM00200. Because these are
            // left joins, they are NULL for a line with no matching POP10500 row or vendor record.
            sb.Append("POP10500.POPTYPE, POP10500.VENDORID, PM00200.VENDNAME, BACHNUMB, BCHSOURC, POP10300.CREATDDT, POP10300.CURNCYID, POP10300.DENXRATE, POP10300.XCHGRATE, ");
            // The literal 0 tags every row from the work tables with posting status 0. GetFields
            // labels 0 as "Unposted", and the history query uses 2 in the same position.
            sb.Append("GLPOSTDT, POP10300.MODIFDT, POSTEDDT, PTDUSRID, 0 as PSTGSTUS, QTYMATCH, POP10300.RATECALC, receiptdate, Tax_Date, USER2ENT, VNDDOCNM ");
            // NOLOCK reads without taking shared locks, so rows from transactions still in
            // progress may appear. The left join keeps every POP10310 line even when POP10500 has
            // no matching row.
            sb.Append("from POP10310 with (NOLOCK) left join POP10500 with (NOLOCK) ");
            // Matching on both receipt number and line number ties each line only to its own
            // POP10500 rows, not to all rows of the receipt.
            sb.Append("on POP10310.POPRCTNM = POP10500.POPRCTNM and POP10310.RCPTLNNM = POP10500.RCPTLNNM ");
            sb.Append("left join PM00200 with (NOLOCK) on POP10500.VENDORID = PM00200.VENDORID ");
            // Headers are matched by receipt number only, so the header columns (dates, currency,
            // rates, creation date) repeat on each line of the same receipt.
            sb.Append("left join POP10300 with (NOLOCK) on POP10310.POPRCTNM = POP10300.POPRCTNM ");

            return sb.ToString();
        }

        /// <summary>
        /// Mirrors the work query for posted data, with POP30310 lines and POP30300 headers in
        /// place of POP10310 and POP10300. The column order is identical so that the UNION ALL
        /// lines up.
        /// </summary>
        private static string GetReceivingHistLineView()
        {
            var sb = new StringBuilder();

            sb.Append("select POP30310.POPRCTNM, POP30310.RCPTLNNM, POP30310.PONUMBER, POP30310.ITEMNMBR, ITEMDESC, VNDITDSC, ");
            sb.Append("POP30310.UMQTYINB, POP30310.ACTLSHIP, COMMNTID, POP30310.INVINDX, POP30310.UOFM, UNITCOST, EXTDCOST, LOCNCODE, ");
            sb.Append("NONINVEN, DECPLCUR, DECPLQTY, ITMTRKOP, POP30310.TRXSORCE, POP30310.JOBNUMBR, POP30310.COSTCODE, POP30310.COSTTYPE, ");
            sb.Append("POP30310.CURRNIDX, ORUNTCST, POP30310.OREXTCST, ODECPLCU, BOLPRONUMBER, POP30310.Capital_Item, ");
            sb.Append("POP30310.Product_Indicator, Purchase_IV_Item_Taxable, Purchase_Item_Tax_Schedu, ");
            sb.Append("Purchase_Site_Tax_Schedu, POP30310.BSIVCTTL, POP30310.TAXAMNT, POP30310.ORTAXAMT, POP30310.PURPVIDX, Landed_Cost_Group_ID, Landed_Cost, ");
            sb.Append("RCPTRETNUM, INVRETNUM, ProjNum, CostCatID, QTYSHPPD, QTYINVCD, QTYREJ, QTYRESERVED, QTYINVRESERVE, POP30300.Total_Landed_Cost_Amount, ");
            // Unlike the line and header tables, the vendor columns still come from POP10500 and
            // PM00200, the same tables the work query uses. POPTYPE, VENDORID and VENDNAME are
            // NULL for any history line without a matching POP10500 row.
            sb.Append("POP10500.POPTYPE, POP10500.VENDORID, PM00200.VENDNAME, BACHNUMB, BCHSOURC, POP30300.CREATDDT, POP30300.CURNCYID, POP30300.DENXRATE, POP30300.XCHGRATE, ");
            // The literal 2 marks history rows as "Posted" in the PSTGSTUS list defined in
            // GetFields. It must stay in the same position as the 0 in the work query.
            sb.Append("GLPOSTDT, POP30300.MODIFDT, POSTEDDT, PTDUSRID, 2 as PSTGSTUS, QTYMATCH, POP30300.RATECALC, receiptdate, Tax_Date, USER2ENT, VNDDOCNM ");
            sb.Append("from POP30310 with (NOLOCK) left join POP10500 with (NOLOCK) ");
            sb.Append("on POP30310.POPRCTNM = POP10500.POPRCTNM and POP30310.RCPTLNNM = POP10500.RCPTLNNM ");
            sb.Append("left join PM00200 with (NOLOCK) on POP10500.VENDORID = PM00200.VENDORID ");
            // Posted lines get their header values from POP30300, keyed on receipt number like the
            // work query.
            sb.Append("left join POP30300 with (NOLOCK) on POP30310.POPRCTNM = POP30300.POPRCTNM ");

            return sb.ToString();
        }

        /// <summary>
        /// Gets the field metadata.
        /// </summary>
        /// <returns>Field metadata response.</returns>
        public static FieldMetadataResponse GetFields()
        {
            // The entries marked defaultField: true are the starting column set. POPRCTNM carries
            // keyNumber 1, and RCPTLNNM passes 2 in the same argument position. Code-valued
            // NullableInt fields carry ListItems that map stored numbers to labels, and integer
            // fields carry a Sum summary method.
            var fields = new List<FieldMetadata>()
            {
                new FieldMetadata("svReceivingLine", "POPRCTNM", "POP receipt number", FieldType.String, keyNumber: 1, defaultField: true),
                new FieldMetadata("svReceivingLine", "POPTYPE", "POP type", FieldType.NullableInt, defaultField: true)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "Shipment"),
                        new FieldListItemMetadata(2, "Invoice"),
                        new FieldListItemMetadata(3, "Shipment/invoice")
                    }
                },
                new FieldMetadata("svReceivingLine", "ITEMNMBR", "Item number", FieldType.String, defaultField: true),
                new FieldMetadata("svReceivingLine", "ITEMDESC", "Item description", FieldType.String, defaultField: true),
                new FieldMetadata("svReceivingLine", "QTYSHPPD", "Quantity shipped", FieldType.Decimal, defaultField: true),
                new FieldMetadata("svReceivingLine", "QTYINVCD", "Quantity invoiced", FieldType.Decimal, defaultField: true),
                new FieldMetadata("svReceivingLine", "UNITCOST", "Unit cost", FieldType.Money, defaultField: true),
                new FieldMetadata("svReceivingLine", "EXTDCOST", "Extended cost", FieldType.Money, defaultField: true),
                new FieldMetadata("svReceivingLine", "VENDORID", "Vendor ID", FieldType.String, defaultField: true),
                new FieldMetadata("svReceivingLine", "VENDNAME", "Vendor name", FieldType.String, defaultField: true),
                new FieldMetadata("svReceivingLine", "RCPTLNNM", "Receipt line number", FieldType.Int, 2)
                {
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "PONUMBER", "PO number"),
                new FieldMetadata("svReceivingLine", "QTYREJ", "Quantity rejected", FieldType.Decimal),
                new FieldMetadata("svReceivingLine", "Landed_Cost_Group_ID", "Landed cost group ID"),
                new FieldMetadata("svReceivingLine", "Landed_Cost", "Landed cost", FieldType.Number),
                new FieldMetadata("svReceivingLine", "RCPTRETNUM", "Receipt return number"),
                new FieldMetadata("svReceivingLine", "INVRETNUM", "Invoice return number"),
                new FieldMetadata("svReceivingLine", "Total_Landed_Cost_Amount", "Total landed cost", FieldType.Money),
                new FieldMetadata("svReceivingLine", "QTYRESERVED", "Quantity reserved", FieldType.Decimal),
                new FieldMetadata("svReceivingLine", "QTYINVRESERVE", "Quantity invoice reserve", FieldType.Decimal),
                new FieldMetadata("svReceivingLine", "VNDITDSC", "Vendor item description"),
                new FieldMetadata("svReceivingLine", "UMQTYINB", "U of M quantity in base", FieldType.Decimal),
                new FieldMetadata("svReceivingLine", "ACTLSHIP", "Actual ship date", FieldType.DateTimeOffset),
                new FieldMetadata("svReceivingLine", "COMMNTID", "Comment ID"),
                new FieldMetadata("", "Inventory account")
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svReceivingLine.INVINDX),'')",
                    ScriptLanguage = ScriptLanguage.SQL.ToString()
                },
                new FieldMetadata("svReceivingLine", "UOFM", "U of M"),
                new FieldMetadata("svReceivingLine", "LOCNCODE", "Location code"),
                new FieldMetadata("svReceivingLine", "NONINVEN", "Non IV", FieldType.Int)
                {
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "DECPLCUR", "Decimal places currency", FieldType.Int)
                {
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "DECPLQTY", "Decimal places quantity", FieldType.Int)
                {
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "TRXSORCE", "TRX source"),
                new FieldMetadata("svReceivingLine", "JOBNUMBR", "Job number"),
                new FieldMetadata("svReceivingLine", "COSTCODE", "Cost code"),
                new FieldMetadata("svReceivingLine", "COSTTYPE", "Cost code type", FieldType.Int)
                {
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "CURRNIDX", "Currency index", FieldType.Int)
                {
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "ORUNTCST", "Originating unit cost", FieldType.Money),
                new FieldMetadata("svReceivingLine", "OREXTCST", "Originating extended cost", FieldType.Money),
                new FieldMetadata("svReceivingLine", "ODECPLCU", "Originating decimal places currency", FieldType.Int)
                {
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "BOLPRONUMBER", "BOL_PRO number"),
                new FieldMetadata("svReceivingLine", "Capital_Item", "Capital item", FieldType.Number),
                new FieldMetadata("svReceivingLine", "Product_Indicator", "Product indicator", FieldType.Int)
                {
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "Purchase_IV_Item_Taxable", "Purchase IV item taxable", FieldType.NullableInt)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "Taxable"),
                        new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on customers")
                    }
                },
                new FieldMetadata("svReceivingLine", "Purchase_Item_Tax_Schedu", "Purchase item tax schedule ID"),
                new FieldMetadata("svReceivingLine", "Purchase_Site_Tax_Schedu", "Purchase site tax schedule ID"),
                new FieldMetadata("svReceivingLine", "BSIVCTTL", "Based on invoice total", FieldType.Number),
                new FieldMetadata("svReceivingLine", "TAXAMNT", "Tax amount", FieldType.Money),
                new FieldMetadata("svReceivingLine", "ORTAXAMT", "Originating tax amount", FieldType.Money),
                new FieldMetadata("", "Purchase price variance index")
                {
                    Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = svReceivingLine.PURPVIDX),'')",
                    ScriptLanguage = ScriptLanguage.SQL.ToString()
                },
                new FieldMetadata("svReceivingLine", "VNDDOCNM", "Vendor document number"),
                new FieldMetadata("svReceivingLine", "receiptdate", "Receipt date", FieldType.DateTimeOffset),
                new FieldMetadata("svReceivingLine", "GLPOSTDT", "GL posting date", FieldType.DateTimeOffset),
                new FieldMetadata("svReceivingLine", "BCHSOURC", "Batch source"),
                new FieldMetadata("svReceivingLine", "BACHNUMB", "Batch number"),
                new FieldMetadata("svReceivingLine", "POSTEDDT", "Posted date", FieldType.DateTimeOffset),
                new FieldMetadata("svReceivingLine", "PTDUSRID", "Posted user ID"),
                new FieldMetadata("svReceivingLine", "USER2ENT", "User to enter"),
                new FieldMetadata("svReceivingLine", "CREATDDT", "Created date", FieldType.DateTimeOffset),
                new FieldMetadata("svReceivingLine", "MODIFDT", "Modified date", FieldType.DateTimeOffset),
                new FieldMetadata("svReceivingLine", "Tax_Date", "Tax date", FieldType.DateTimeOffset),
                new FieldMetadata("svReceivingLine", "CURNCYID", "Currency ID"),
                new FieldMetadata("svReceivingLine", "DENXRATE", "Denomination exchange rate", FieldType.Decimal)
                {
                    DecimalPlaces = 5,
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "XCHGRATE", "Exchange rate", FieldType.Decimal)
                {
                    DecimalPlaces = 5,
                    SummaryMethod = SummaryMethod.Sum.ToString()
                },
                new FieldMetadata("svReceivingLine", "QTYMATCH", "Quantity matched", FieldType.Decimal),
                new FieldMetadata("svReceivingLine", "ProjNum", "Project number"),
                new FieldMetadata("svReceivingLine", "CostCatID", "Cost category ID"),
                new FieldMetadata("svReceivingLine", "ITMTRKOP", "Item tracking option", FieldType.NullableInt)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Serial numbers"),
                        new FieldListItemMetadata(3, "Lot numbers")
                    }
                },
                new FieldMetadata("svReceivingLine", "PSTGSTUS", "Posting status", FieldType.NullableInt)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "Unposted"),
                        new FieldListItemMetadata(2, "Posted")
                    }
                },
                new FieldMetadata("svReceivingLine", "RATECALC", "Rate calculation method", FieldType.NullableInt)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata(0, "(None)"),
                        new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide")
                    }
                },
            };

            // Wraps the field list in the response object without filtering it. The field order in
            // the list is the order callers receive.
            return new FieldMetadataResponse()
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Gets the split query restrictions.
        /// </summary>
        /// <param name="db">Open database connection.</param>
        /// <returns>A list of SplitRestrictionModels, or null.</returns>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // Reads the CREATDDT range of both header tables separately, because rows in the work
            // and history tables go into the same view. Either result may be null, which the
            // null-conditional accesses below allow for.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "POP10300", "CREATDDT");
            var histStartEnd = await QueryHelper.GetStartEndDates(db, "POP30300", "CREATDDT");

            // Takes the earliest start and the latest end across both tables, so the range covers
            // both sets. For example, if work headers span months 3 to 5 and history headers span
            // months 1 to 4, the range runs from month 1 to month 5.
            var startDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, histStartEnd?.Item1);
            var endDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, histStartEnd?.Item2);

            // Returns null if either bound cannot be found, for example when both header tables
            // are empty, so callers must handle null as well as a list.
            if (!startDate.HasValue || !endDate.HasValue)
            {
                return null;
            }

            // Produces month-sized restrictions on svReceivingLine.CREATDDT. Because CREATDDT is a
            // header date, each line falls in the month its receipt header was created.
            return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "CREATDDT", "svReceivingLine");
        }
    }
}
