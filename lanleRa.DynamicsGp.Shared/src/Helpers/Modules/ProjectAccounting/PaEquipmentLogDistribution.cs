/*
 * Describes a project accounting equipment log distribution reporting source. GetTables builds a
 * root SQL query that unions work rows (PA10103) and history rows (PA30203) and tags them with a
 * literal Status of 0 or 1. It then joins the account master, a work/history union of equipment
 * log headers, and the equipment master. GetFields publishes column metadata keyed by the same
 * table aliases, including a scripted account number and dropdown labels.
 * GetSplitQueryRestrictions spans the header document dates of both log tables and asks a helper
 * for monthly restrictions on that span.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting
{

/// <summary>
/// Provides data and metadata for the paEquipmentLogDistribution table/view.
/// </summary>
public static class PaEquipmentLogDistribution
    {
        /// <summary>
        /// Alias of the root distribution union. The Account number script in GetFields names it
        /// literally, so renaming it also means editing that script text.
        /// </summary>
        private const string EquipmentLogDistributionDataType = "paEquipmentLogDistribution";
        /// <summary>
        /// Alias given to the derived table over PA10103 inside the root union.
        /// </summary>
        private const string EquipmentLogDistributionWorkDataType = "paEquipmentLogDistributionWork";
        /// <summary>
        /// Alias given to the derived table over PA30203 inside the root union.
        /// </summary>
        private const string EquipmentLogDistributionHistoryDataType = "paEquipmentLogDistributionHistory";
        /// <summary>
        /// Same text as the literal "paEquipmentLog" alias used in GetTables and GetFields. Change
        /// all of them together, or the date restrictions will target an alias that no table
        /// carries.
        /// </summary>
        private const string EquipmentLogDataType = "paEquipmentLog";
          
        /// <summary>
        /// Gets the list of table metadata for the PaEquipmentLogDistribution entity.
        /// </summary>
        /// <returns>A list of table metadata objects.</returns>
        public static List<TableMetadata> GetTables()
        {
           
			var tables = new List<TableMetadata>();
			
            // Registered without a join method under the distribution alias; the three entries
            // that follow name this alias as the table they join to.
            tables.Add(new TableMetadata(GetEquipmentLogDistributionView(), EquipmentLogDistributionDataType));
			// Left join pairing GL00100.ACTINDX with the distribution's DSTINDX, so distributions
			// with no matching account stay in the result with null account columns.
			tables.Add(new TableMetadata("GL00100", EquipmentLogDistributionDataType, JoinMethod.Left, new[] { "ACTINDX", "DSTINDX" }));
			// Inner join on PAEQLOGNO to the union of log headers. A distribution whose log number
			// is in neither PA10100 nor PA30200 drops out. This alias supplies PADOCDT for the
			// date split.
			tables.Add(new TableMetadata(GetEquipmentLogView(), "paEquipmentLog", EquipmentLogDistributionDataType, JoinMethod.Inner, new[] { "PAEQLOGNO", "PAEQLOGNO" }));
			// Left join on PAEQUIPTID, so a missing equipment master row only blanks the equipment
			// name and user defined fields.
			tables.Add(new TableMetadata("PA00701", EquipmentLogDistributionDataType, JoinMethod.Left, new[] { "PAEQUIPTID", "PAEQUIPTID" }));

            
            return tables;
        }

		/// <summary>
		/// Gets the combined equipment log distribution view.
		/// </summary>
		/// <returns>A Script String derived query.</returns>
		private static string GetEquipmentLogDistributionView()
		{
			var sb = new StringBuilder();
			// UNION ALL keeps every row from both sources without removing duplicates. The two
			// inner selects must list the same columns in the same order, because the union
			// matches columns by position.
			sb.Append("select * from (" + GetEquipmentLogDistributionWorkView() + ") " + EquipmentLogDistributionWorkDataType + " ");
			sb.Append("union all select * from (" + GetEquipmentLogDistributionHistoryView() + ") " + EquipmentLogDistributionHistoryDataType);
			return sb.ToString();
		}

		/// <summary>
		/// Gets the equipment log distribution work view.
		/// </summary>
		/// <returns>A Script String derived query.</returns>
		private static string GetEquipmentLogDistributionWorkView()
		{
			var sb = new StringBuilder();
			// Literal 0 marks work rows for the Status dropdown in GetFields. The column order
			// here must stay identical to the history select.
			sb.Append("select 0 as Status, CURRNIDX, ORCRDAMT, ORDBTAMT, PAEQLOGNO, TRXSORCE, DSTSQNUM, CNTRLTYP, ");
			sb.Append("CRDTAMNT, DEBITAMT, DSTINDX, DISTTYPE, DistRef, USERID, PAEQUIPTID ");
			sb.Append("from PA10103");
			return sb.ToString();
		}

		/// <summary>
		/// Gets the equipment log distribution history view.
		/// </summary>
		/// <returns>A Script String derived query.</returns>
		private static string GetEquipmentLogDistributionHistoryView()
		{
			var sb = new StringBuilder();
			// Literal 1 marks history rows. The columns mirror the work select one for one, which
			// the union with PA10103 depends on.
			sb.Append("select 1 as Status, CURRNIDX, ORCRDAMT, ORDBTAMT, PAEQLOGNO, TRXSORCE, DSTSQNUM, CNTRLTYP, ");
			sb.Append("CRDTAMNT, DEBITAMT, DSTINDX, DISTTYPE, DistRef, USERID, PAEQUIPTID ");
			sb.Append("from PA30203");
			return sb.ToString();
		}

		/// <summary>
		/// Gets the combined equipment log view.
		/// </summary>
		/// <returns>A Script String derived query.</returns>
		private static string GetEquipmentLogView()
		{
			var sb = new StringBuilder();
			// Combines open and historical log headers so one inner join in GetTables finds a
			// header whichever table it sits in.
			sb.Append("select * from (" + GetEquipmentLogWorkView() + ") paEquipmentLogWork ");
			sb.Append("union all select * from (" + GetEquipmentLogHistoryView() + ") paEquipmentLogHistory");
			return sb.ToString();
		}

		/// <summary>
		/// Gets the equipment log work view.
		/// </summary>
		/// <returns>A Script String derived query.</returns>
		private static string GetEquipmentLogWorkView()
		{
			var sb = new StringBuilder();
			// Column list must stay positionally identical to the PA30200 select for the union to
			// line up.
			sb.Append("select PAEQLTRX, PAEQLOGNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, ");
			sb.Append("PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV ");
			sb.Append("from PA10100");
			return sb.ToString();
		}

		/// <summary>
		/// Gets the equipment log history view.
		/// </summary>
		/// <returns>A Script String derived query.</returns>
		private static string GetEquipmentLogHistoryView()
		{
			var sb = new StringBuilder();
			// Mirrors the PA10100 column list exactly, including its order.
			sb.Append("select PAEQLTRX, PAEQLOGNO, PADOCDT, PATQTY, PAtotcosts, PATACRV, PAYR, USERID, BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, ");
			sb.Append("PAREPD, PAREPDT, PAPeriodEnddate, PACOMM, PAUD1, PAUD2, PAreptsuff, PAPD, CURNCYID, PAORIGTOTCOSTS, PAORIACCRREV ");
			sb.Append("from PA30200");
			return sb.ToString();
		}

		/// <summary>
		/// Gets field metadata for the paEquipmentLogDistribution table.
		/// </summary>
		/// <returns>A list of field metadata definitions.</returns>
		public static FieldMetadataResponse GetFields()
        {
			// Each entry names the table alias that supplies the column. Account number names no
			// table and is computed by a SQL subquery: the first ACTNUMST from GL00105 whose
			// ACTINDX equals the row's DSTINDX, right-trimmed, or an empty string when no account
			// matches. PAUD1 and PAUD2 appear under both the log header and equipment master
			// aliases and are told apart only by alias and label. Status reads the literal column
			// added in the work and history selects.
			var fields = new List<FieldMetadata>
			{
				// paEquipmentLogDistribution
				new FieldMetadata(EquipmentLogDistributionDataType, "PAEQLOGNO", "Equipment log number", FieldType.Text, 1, true),
				new FieldMetadata("", "Account number", FieldType.Text, true)
				{
					Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEquipmentLogDistribution.DSTINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString()
				},
				new FieldMetadata("GL00100", "ACTDESCR", "Description", FieldType.Text, true),

				new FieldMetadata(EquipmentLogDistributionDataType, "DISTTYPE", "Type", FieldType.Dropdown, true)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new FieldListItemMetadata(1, "Work in process"),
						new FieldListItemMetadata(2, "Cost of goods sold/expense"),
						new FieldListItemMetadata(3, "Contra account"),
						new FieldListItemMetadata(4, "Unbilled accounts receivable"),
						new FieldListItemMetadata(5, "Unbilled project revenue"),
						new FieldListItemMetadata(6, "Overhead"),
						new FieldListItemMetadata(7, "Other"),
						new FieldListItemMetadata(8, "Rounding"),
					}
				},
				new FieldMetadata(EquipmentLogDistributionDataType, "DistRef", "Distribution reference", FieldType.Text, false),
				new FieldMetadata(EquipmentLogDistributionDataType, "DEBITAMT", "Debit amount", FieldType.Currency, true),
				new FieldMetadata(EquipmentLogDistributionDataType, "CRDTAMNT", "Credit amount", FieldType.Currency, true),
				new FieldMetadata(EquipmentLogDistributionDataType, "ORDBTAMT", "Originating debit amount", FieldType.Currency, false),
				new FieldMetadata(EquipmentLogDistributionDataType, "ORCRDAMT", "Originating credit amount", FieldType.Currency, false),
				new FieldMetadata(EquipmentLogDistributionDataType, "TRXSORCE", "Transaction source", FieldType.Text, false),
				new FieldMetadata(EquipmentLogDistributionDataType, "DSTSQNUM", "Sequence number", FieldType.Integer, 2, false)
				{
					DecimalPlaces = 0, SummaryMethod = SummaryMethod.First.ToString()
				},
                 new FieldMetadata(EquipmentLogDistributionDataType, "DSTINDX", "Account index", FieldType.Integer, false)
				 {
					 DecimalPlaces = 0, 
					 SummaryMethod = SummaryMethod.First.ToString(),
				 },
				new FieldMetadata(EquipmentLogDistributionDataType, "USERID", "User ID", FieldType.Text, false),
                new FieldMetadata(EquipmentLogDistributionDataType, "PAEQUIPTID", "Equipment ID", FieldType.Text, false),
				new FieldMetadata(EquipmentLogDistributionDataType, "CURRNIDX", "Ciurrency index", FieldType.Number, false)
				{
					SummaryMethod = SummaryMethod.First.ToString()
				},


                // paEquipmentLog
                new FieldMetadata("paEquipmentLog", "PADOCDT", "Document date", FieldType.Date, false),
				new FieldMetadata("paEquipmentLog", "PAREFNO", "Reference document number", FieldType.Text, false),
				new FieldMetadata("paEquipmentLog", "PAREPD", "Reporting period", FieldType.Number, false)
				{
					SummaryMethod = SummaryMethod.First.ToString()
				},
				new FieldMetadata("paEquipmentLog", "PAREPDT", "Reporting date", FieldType.Date, false),
				new FieldMetadata("paEquipmentLog", "PAPeriodEndDate", "Period end date", FieldType.Date, false),
				new FieldMetadata("paEquipmentLog", "PACOMM", "Comment", FieldType.Text, false),
				new FieldMetadata("paEquipmentLog", "PAUD1", "User defined 1", FieldType.Text, false),
				new FieldMetadata("paEquipmentLog", "PAUD2", "User defined 2", FieldType.Text, false),
				new FieldMetadata("paEquipmentLog", "PAreptsuff", "Reporting suffix", FieldType.Text, false),
				new FieldMetadata("paEquipmentLog", "PAPD", "Post date", FieldType.Date, false),

				//PA00701   Equipment Master
				new FieldMetadata("PA00701", "PAEQNME", "Equipment name", FieldType.Text, false),
				new FieldMetadata("PA00701", "PAUD1", "Equipment user defined 1", FieldType.Text, false),
				new FieldMetadata("PA00701", "PAUD2", "Equipment user defined 2", FieldType.Text, false),

				//GL00100   Account Master
				new FieldMetadata("GL00100", "ACTALIAS", "Account alias", FieldType.Text, false),
				
				// Special Fields
				new FieldMetadata(EquipmentLogDistributionDataType, "Status", "Status", FieldType.Dropdown, false)
				{
					ListItems = new List<FieldListItemMetadata>()
					{
						new FieldListItemMetadata(0, "Work"),
						new FieldListItemMetadata(1, "History"),
					}
				},
            };
            
            // Wraps the list in the response type that callers expect.
            return new FieldMetadataResponse { Fields = fields };
        }

        /// <summary>
        /// Splits the query range into date-based restrictions.
        /// </summary>
        /// <param name="db">An open DB connection.</param>
        /// <returns>A list of query restriction models.</returns>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
        {
            // Reads date bounds from the log header tables rather than the distribution tables,
            // because only the headers carry PADOCDT. The results are accessed with
            // null-conditional operators, so either table may yield no range.
            var workStartEnd = await QueryHelper.GetStartEndDates(db, "PA10100", "PADOCDT");
            var histStartEnd = await QueryHelper.GetStartEndDates(db, "PA30200", "PADOCDT");

            // Merges the two ranges via DateRangeHelper. For example, if work spans 2 Feb to 9 May
            // and history spans 5 Jan to 1 Mar, the span passed on runs from the earlier start to
            // the later end.
            var startDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, histStartEnd?.Item1);
            var endDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, histStartEnd?.Item2);

            // If either merged bound is missing, the method returns null instead of a list, so
            // callers must check for null before splitting the query.
            if (!startDate.HasValue || !endDate.HasValue) return null;

            // Restrictions target PADOCDT on the paEquipmentLog alias, the header union that
            // GetTables joins in; the distribution rows have no document date of their own.
            return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "PADOCDT", EquipmentLogDataType);
        }
	}
}
