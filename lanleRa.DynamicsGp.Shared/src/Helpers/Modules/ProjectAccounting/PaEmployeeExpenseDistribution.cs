/*
 * Describes the project accounting employee expense distribution data source for a query
 * connector. GetTables builds the base SQL: distribution rows from the work table PA10504 and the
 * history table PA30504, tagged with a Status of 0 or 1. It then adds the account table, a union
 * of the expense headers in PA10500 and PA30500, and the employee table. GetFields lists the
 * columns exposed over those aliases, including two scripted lookups that name the aliases
 * directly. GetSplitQueryRestrictions reads the document date range of both header tables and
 * hands it to a helper that builds monthly restrictions on the header alias.
 */
using lanleRa.ConnectorLib.Filters;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

public static class PaEmployeeExpenseDistribution
{
	/// <summary>
	/// Entry order and alias strings matter: the first entry registers the base alias
	/// paEmployeeExpenseDistribution, and every later entry names that alias as the one it joins
	/// to.
	/// </summary>
	public static List<TableMetadata> GetTables()
	{
		var tables = new List<TableMetadata>();

		tables.Add(new TableMetadata(GetEmployeeExpenseDistributionView(),
			"paEmployeeExpenseDistribution"));

		// Links the general ledger account table through the column pair ACTINDX/DSTINDX; the
		// ACTDESCR and ACTALIAS fields in GetFields read from it.
		tables.Add(new TableMetadata("GL00100", "paEmployeeExpenseDistribution",
			JoinMethod.Right, new[] { "ACTINDX", "DSTINDX" }));

		// The header view gets its own alias paEmployeeExpense, joined Inner on the document
		// number, so the date fields and the split restrictions can refer to it.
		tables.Add(new TableMetadata(GetEmployeeExpenseView(), "paEmployeeExpense",
			"paEmployeeExpenseDistribution", JoinMethod.Inner,
			new[] { "PAerdocnumber", "PAerdocnumber" }));

		// The Employee note script in GetFields refers to UPR00100.NOTEINDX, so this table keeps
		// its own name as the alias.
		tables.Add(new TableMetadata("UPR00100", "paEmployeeExpenseDistribution",
			JoinMethod.Right, new[] { "EMPLOYID", "EMPLOYID" }));

		return tables;
	}

	/// <summary>
	/// Both halves are combined with select * and union all, so columns are matched by position;
	/// the work and history column lists must keep the same order and count.
	/// </summary>
	private static string GetEmployeeExpenseDistributionView()
	{
		var sbQuery = new StringBuilder();
		sbQuery.Append($"select * from ({GetEmployeeExpenseDistributionWorkView()}) paEmployeeExpenseDistributionWork ");
		// Union all keeps every row; a document number present in both work and history appears
		// twice, once with Status 0 and once with Status 1.
		sbQuery.Append($"union all select * from ({GetEmployeeExpenseDistributionHistoryView()}) paEmployeeExpenseDistributionHistory");
		return sbQuery.ToString();
	}

	private static string GetEmployeeExpenseDistributionWorkView()
	{
		var sbQuery = new StringBuilder();
		// The literal 0 becomes the Status column, which GetFields shows as "Work".
		sbQuery.Append("select 0 as Status, PAerdocnumber, DSTSQNUM, CNTRLTYP, CRDTAMNT, DEBITAMT, DSTINDX, DISTTYPE, DistRef, USERID, ");
		sbQuery.Append("EMPLOYID, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT, TRXSORCE ");
		sbQuery.Append("from PA10504");
		return sbQuery.ToString();
	}

	private static string GetEmployeeExpenseDistributionHistoryView()
	{
		var sbQuery = new StringBuilder();
		// The literal 1 becomes the Status column, which GetFields shows as "History"; the rest of
		// the list mirrors the work query.
		sbQuery.Append("select 1 as Status, PAerdocnumber, DSTSQNUM, CNTRLTYP, CRDTAMNT, DEBITAMT, DSTINDX, DISTTYPE, DistRef, USERID, ");
		sbQuery.Append("EMPLOYID, CURNCYID, CURRNIDX, ORCRDAMT, ORDBTAMT, TRXSORCE ");
		sbQuery.Append("from PA30504");
		return sbQuery.ToString();
	}

	/// <summary>
	/// Same work/history union pattern as the distribution view, but without a Status column; the
	/// header rows only serve as joined detail.
	/// </summary>
	private static string GetEmployeeExpenseView()
	{
		var sbQuery = new StringBuilder();
		sbQuery.Append($"select * from ({GetEmployeeExpenseWorkView()}) paEmployeeExpenseWork ");
		sbQuery.Append($"union all select * from ({GetEmployeeExpenseHistoryView()}) paEmployeeExpenseHistory");
		return sbQuery.ToString();
	}

	private static string GetEmployeeExpenseWorkView()
	{
		var sbQuery = new StringBuilder();
		
		// This column list must stay identical, column for column, to the history list below, or
		// the positional union misaligns or fails.
		sbQuery.Append("select PAertrxtype, PAerdocnumber, PDK_EE_No, PADOCDT, USERID, EMPLOYID, PAStartdate, PAEndate, PATQTY, PAtotcosts, DOCAMNT, ");
		sbQuery.Append("BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, SHIPMTHD, PAUD1, PAUD2, PAVENADDRESSID, PAreptsuff, PAYR, PYMTRMID, DUEdate, DSCDLRAM, ORDDLRAT, ");
		sbQuery.Append("DISCdate, DISAMTAV, ODISAMTAV, PACOMM, CURNCYID, CURRNIDX, PAEXTCOST, OREXTCST, PAORIGTOTCOSTS, PAREIMBURSTAXAMT, PAORIGREIMTAXAMT, ");
		sbQuery.Append("BKTPURAM, PATACRV, PAORIACCRREV, TRDISAMT, ORTDISAM, FRTSCHID, FRTAMNT, ORFRTAMT, FRTTXAMT, ORFRTTAX, MSCSCHID, MSCCHAMT, OMISCAMT, ");
		sbQuery.Append("MSCTXAMT, ORMSCTAX, ORDOCAMT, TEN99AMNT, OR1099AM, UN1099AM, CASHAMNT, ORCASAMT, CAMCBKID, CDOCNMBR, CAMTdate, CAMPMTNM, CHRGAMNT, OCHGAMT, ");
		sbQuery.Append("CHEKAMNT, ORCHKAMT, CHEKNMBR, CHEKdate, CAMPYNBR, CHAMCBID, CARDNAME, CRCRDAMT, ORCCDAMT, CRCARDDT, CCAMPYNM, CCRCTNUM, DISTKNAM, ORDISTKN, ");
		sbQuery.Append("ORDAVFRT, ODAVPUR, ORDAVMSC, TAXSCHID, TAXAMNT, ORTAXAMT, BCKTXAMT, OBTAXAMT, PAReimbursableAmount, PAOrigReimbursableAmt, PAPD, RATETPID, ");
		sbQuery.Append("EXGTBLID, XCHGRATE, EXCHDATE, PAFreight_Taxable_P, PAMisc_Taxable_P, PRCTDISC, NOTEINDX ");
		sbQuery.Append("from PA10500");
		
		return sbQuery.ToString();
	}

	private static string GetEmployeeExpenseHistoryView()
	{
		var sbQuery = new StringBuilder();
		
		sbQuery.Append("select PAertrxtype, PAerdocnumber, PDK_EE_No, PADOCDT, USERID, EMPLOYID, PAStartdate, PAEndate, PATQTY, PAtotcosts, DOCAMNT, ");
		sbQuery.Append("BACHNUMB, BCHSOURC, TRXSORCE, PAREFNO, SHIPMTHD, PAUD1, PAUD2, PAVENADDRESSID, PAreptsuff, PAYR, PYMTRMID, DUEdate, DSCDLRAM, ORDDLRAT, ");
		sbQuery.Append("DISCdate, DISAMTAV, ODISAMTAV, PACOMM, CURNCYID, CURRNIDX, PAEXTCOST, OREXTCST, PAORIGTOTCOSTS, PAREIMBURSTAXAMT, PAORIGREIMTAXAMT, ");
		sbQuery.Append("BKTPURAM, PATACRV, PAORIACCRREV, TRDISAMT, ORTDISAM, FRTSCHID, FRTAMNT, ORFRTAMT, FRTTXAMT, ORFRTTAX, MSCSCHID, MSCCHAMT, OMISCAMT, ");
		sbQuery.Append("MSCTXAMT, ORMSCTAX, ORDOCAMT, TEN99AMNT, OR1099AM, UN1099AM, CASHAMNT, ORCASAMT, CAMCBKID, CDOCNMBR, CAMTdate, CAMPMTNM, CHRGAMNT, OCHGAMT, ");
		sbQuery.Append("CHEKAMNT, ORCHKAMT, CHEKNMBR, CHEKdate, CAMPYNBR, CHAMCBID, CARDNAME, CRCRDAMT, ORCCDAMT, CRCARDDT, CCAMPYNM, CCRCTNUM, DISTKNAM, ORDISTKN, ");
		sbQuery.Append("ORDAVFRT, ODAVPUR, ORDAVMSC, TAXSCHID, TAXAMNT, ORTAXAMT, BCKTXAMT, OBTAXAMT, PAReimbursableAmount, PAOrigReimbursableAmt, PAPD, RATETPID, ");
		sbQuery.Append("EXGTBLID, XCHGRATE, EXCHDATE, PAFreight_Taxable_P, PAMisc_Taxable_P, PRCTDISC, NOTEINDX ");
		sbQuery.Append("from PA30500");
		
		return sbQuery.ToString();
	}

	public static FieldMetadataResponse GetFields()
	{
		// PAerdocnumber (key 1) and DSTSQNUM (key 2) together identify a distribution line. Fields
		// with an empty table name are computed by their MsSql Script. Account number reads
		// ACTNUMST from GL00105 for the row's DSTINDX, trims it, and falls back to ''. Employee
		// note reads TXTFIELD from SY03900 by the employee's NOTEINDX. Both scripts hard-code
		// alias names from GetTables. DISTTYPE stores a number that the list shows as a label, for
		// example a stored 10 is shown as "TAXES".
		List<FieldMetadata> fields = new()
		{
			new ("paEmployeeExpenseDistribution", "PAerdocnumber", 
				"Employee expense document number", FieldType.String, keyNumber: 1, defaultField: true),
			new ("", "Account number", FieldType.String, defaultField: true)
			{
				Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = paEmployeeExpenseDistribution.DSTINDX),'')",
				ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.MsSql)
			},
			new ("GL00100", "ACTDESCR", "Description", FieldType.String, defaultField: true),
			new ("paEmployeeExpenseDistribution", "DISTTYPE", "Type", FieldType.List, defaultField: true)
			{
				ListItems = new List<FieldListItemMetadata>
				{
					new (1, "CASH"),
					new (2, "PAY"),
					new (3, "AVAIL"),
					new (4, "TAKEN"),
					new (5, "FNCHG"),
					new (6, "PURCH"),
					new (7, "TRADE"),
					new (8, "MISC"),
					new (9, "FREIGHT"),
					new (10, "TAXES"),
					new (11, "WRITE"),
					new (12, "OTHER"),
					new (13, "GST"),
					new (14, "PPA")
				}
			},
			new ("paEmployeeExpenseDistribution", "DistRef", "Distribution reference",
				FieldType.String, defaultField: true),
			new ("paEmployeeExpenseDistribution", "DEBITAMT", "Debit amount", FieldType.Currency,
				defaultField: true),
			new ("paEmployeeExpenseDistribution", "CRDTAMNT", "Credit amount", FieldType.Currency,
				defaultField: true),
			new ("paEmployeeExpenseDistribution", "DSTINDX", "Account index", FieldType.Int)
			{
				DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
			},
			new ("paEmployeeExpenseDistribution", "DSTSQNUM", "Sequence number", FieldType.Int,
				keyNumber: 2)
			{
				DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
			},
			new ("paEmployeeExpenseDistribution", "USERID", "User ID", FieldType.String),
			new ("paEmployeeExpenseDistribution", "EMPLOYID", "Employee ID", FieldType.String),
			new ("paEmployeeExpenseDistribution", "CURNCYID", "Currency ID", FieldType.String),
			new ("paEmployeeExpenseDistribution", "CURRNIDX", "Currency index", FieldType.Int)
			{
				DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
			},
			new ("paEmployeeExpenseDistribution", "ORCRDAMT", "Originating credit amount",
				FieldType.Currency),
			new ("paEmployeeExpenseDistribution", "ORDBTAMT", "Originating debit amount",
				FieldType.Currency),
			new ("paEmployeeExpenseDistribution", "TRXSORCE", "Transaction source", FieldType.String),
			new ("paEmployeeExpenseDistribution", "Status", "Status", FieldType.List)
			{
				ListItems = new List<FieldListItemMetadata>
				{
					new (0, "Work"),
					new (1, "History")
				}
			},
			new ("GL00100", "ACTALIAS", "Account alias", FieldType.String),
			new ("UPR00100", "LASTNAME", "Employee last name", FieldType.String),
			new ("UPR00100", "FRSTNAME", "Employee first name", FieldType.String),
			new ("UPR00100", "USERDEF1", "Employee user defined 1", FieldType.String),
			new ("UPR00100", "USERDEF2", "Employee user defined 2", FieldType.String),
			new ("UPR00100", "NOTEINDX", "Employee note index", FieldType.Int)
			{
				DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
			},
			new ("", "Employee note", FieldType.Note)
			{
				Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = UPR00100.NOTEINDX),'')",
				ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.MsSql)
			},
			new ("paEmployeeExpense", "PADOCDT", "Document date", FieldType.Date),
			new ("paEmployeeExpense", "PAStartDate", "Start date", FieldType.Date),
			new ("paEmployeeExpense", "PAEndate", "End date", FieldType.Date),
			new ("paEmployeeExpense", "PAUD1", "User defined 1", FieldType.String),
			new ("paEmployeeExpense", "PAUD2", "User defined 2", FieldType.String)
		};

		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Works out the combined document date span of work and history headers, so queries can be
	/// split into monthly chunks instead of running over the whole range at once.
	/// </summary>
	public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(DbConnection db)
	{
		// Work
		var workStartEnd = await QueryHelper.GetStartEndDates(db,
			"PA10500", "PADOCDT");

		// History
		var historyStartEnd = await QueryHelper.GetStartEndDates(db, "PA30500", "PADOCDT");

		// The null-conditional access passes null for a table whose range lookup returned null,
		// letting the helper pick the bound from the other table; the earliest start and latest
		// end of the two are used.
		var minDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
		var maxDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

		// When no overall lower or upper bound can be found, this returns null instead of a
		// restriction list.
		if (minDate == null || maxDate == null)
		{
			return null;
		}

		// Restrictions target PADOCDT on the paEmployeeExpense alias, so distribution lines are
		// split by their header's document date, matching the tables the range was read from.
		return SplitRestrictionHelper.GetMonthRestrictions(minDate.Value, maxDate.Value, "PADOCDT", "paEmployeeExpense");
	}
}
