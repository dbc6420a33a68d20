/*
 * Describes a bank transaction data source as metadata for a query layer: the SQL that supplies
 * its rows, the fields a caller may pick, a lookup from numeric field numbers to those fields, a
 * note form and a way to split queries by month. GetTables wraps a union of all CM20300 rows and
 * all CM20200 rows under the alias svBankTrx. It then left-joins both tables back to that union on
 * CMRECNUM. GetFields and GetFieldName name each column by that alias, by a joined table name, or
 * by a computed field's Name, so a column renamed in the view SQL has to be renamed in both lists
 * too. The class has no fields, and GetSplitQueryRestrictions is the only member that reads the
 * database, taking MODIFDT ranges from the two source tables over the connection it is given.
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


namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Financial
{
	/// <summary>
	/// All members are static and the class declares no fields, so its methods can be called in any
	/// order. They are tied together only by the names they share, such as the svBankTrx alias and
	/// the column names the view exposes.
	/// </summary>
	public static class BankTransaction
	{
		/// <summary>
		/// Maps a numeric field number to a pair of table or alias and column. An empty table name
		/// marks a computed field, and the column text is then the field's Name in GetFields. The
		/// Name has to match exactly, spaces included.
		/// </summary>
		public static Tuple<string, string> GetFieldName(int fieldNumber)
		{
			// Every number from 26700 through 26766 has a case, 67 in all, and each case builds a
			// new tuple whose first item is the table or alias and whose second is the column. For
			// example, 26700 returns svBankTrx and CMRECNUM, while 26699 or 26767 falls through
			// the switch. The pairs repeat the TableName and Name given to the same column in
			// GetFields, so changing one side alone leaves the two out of step.
			switch (fieldNumber)
			{
				// Cases are not in numeric order, so find a number by searching for it. Adding a
				// second case with a number already used here fails to compile, because C# rejects
				// duplicate case labels.
				case 26733:
					return new Tuple<string, string>("svBankTrx", "AUDITTRAIL");
				// Bank and card details such as BNKBRNCH, BANKNAME and CARDNAME point at the
				// joined CM20300 table rather than the view, where history rows only hold blank
				// placeholders for these columns.
				case 26715:
					return new Tuple<string, string>("CM20300", "BNKBRNCH");
				case 26714:
					return new Tuple<string, string>("CM20300", "BANKNAME");
				case 26712:
					return new Tuple<string, string>("CM20300", "CARDNAME");
				case 26749:
					// The empty table name points to the computed "Account number" field, whose
					// script looks up CM20300.Cash_Account_Index.
					return new Tuple<string, string>("", "Account number");
				case 26735:
					return new Tuple<string, string>("svBankTrx", "Checkbook_Amount");
				case 26706:
					return new Tuple<string, string>("svBankTrx", "CHEKBKID");
				// The CM20200 cases read from the left-joined table, not from the view columns of
				// the same name, so their values come from whichever CM20200 row shares the view
				// row's CMRECNUM.
				case 26763:
					return new Tuple<string, string>("CM20200", "ClrdAmt");
				// clearedate is read from CM20200. The view also has a clearedate column, which
				// the work select fills with the date 1900-01-01.
				case 26764:
					return new Tuple<string, string>("CM20200", "clearedate");
				case 26756:
					return new Tuple<string, string>("CM20200", "CMTrxNum");
				case 26757:
					return new Tuple<string, string>("CM20200", "CMTrxType");
				case 26719:
					return new Tuple<string, string>("svBankTrx", "CMLinkID");
				// CNTRLTYP is read from the joined CM20300 table. The view also carries a CNTRLTYP
				// column, set to 0 on history rows, but this mapping does not use it.
				case 26702:
					return new Tuple<string, string>("CM20300", "CNTRLTYP");
				case 26713:
					return new Tuple<string, string>("svBankTrx", "CURNCYID");
				case 26746:
					return new Tuple<string, string>("svBankTrx", "CURRNIDX");
				// Decimal places currency has no stored column. Its script in GetFields returns
				// svBankTrx.DECPLCUR - 1, so a stored DECPLCUR of 3 is reported as 2.
				case 26747:
					return new Tuple<string, string>("", "Decimal places currency");
				case 26751:
					return new Tuple<string, string>("svBankTrx", "DENXRATE");
				case 26707:
					return new Tuple<string, string>("CM20300", "depositnumber");
				case 26765:
					return new Tuple<string, string>("CM20200", "DEPTYPE");
				case 26703:
					return new Tuple<string, string>("CM20300", "DEPOSITED");
				case 26721:
					return new Tuple<string, string>("svBankTrx", "DSCRIPTN");
				// This column comes only from the view, where the work select sets it to 0 and the
				// history select sets it to 2. That makes it the one field that tells which source
				// table a row came from.
				case 26755:
					return new Tuple<string, string>("svBankTrx", "ASI_CM_Document_Status");
				case 26741:
					return new Tuple<string, string>("svBankTrx", "EXCHDATE");
				case 26739:
					return new Tuple<string, string>("svBankTrx", "XCHGRATE");
				case 26738:
					return new Tuple<string, string>("svBankTrx", "EXGTBLID");
				case 26745:
					return new Tuple<string, string>("svBankTrx", "EXPNDATE");
				case 26716:
					return new Tuple<string, string>("svBankTrx", "GLPOSTDT");
				case 26752:
					return new Tuple<string, string>("svBankTrx", "MCTRXSTT");
				// MODIFDT is also the column GetSplitQueryRestrictions splits on. It is read from
				// the view here, so it is filled for rows from either source table.
				case 26705:
					return new Tuple<string, string>("svBankTrx", "MODIFDT");
				case 26704:
					return new Tuple<string, string>("svBankTrx", "MDFUSRID");
				case 26728:
					return new Tuple<string, string>("svBankTrx", "NOTEINDX");
				case 26734:
					return new Tuple<string, string>("svBankTrx", "ORIGAMT");
				case 26760:
					return new Tuple<string, string>("CM20200", "paidtorcvdfrom");
				case 26717:
					return new Tuple<string, string>("svBankTrx", "POSTEDDT");
				case 26718:
					return new Tuple<string, string>("svBankTrx", "PTDUSRID");
				case 26743:
					return new Tuple<string, string>("svBankTrx", "RTCLCMTD");
				case 26736:
					return new Tuple<string, string>("svBankTrx", "RATETPID");
				case 26748:
					return new Tuple<string, string>("CM20300", "RLGANLOS");
				// The realized account number is computed. Its script looks up
				// CM20300.Realized_GL_Account_Inde in GL00105 and returns the trimmed ACTNUMST of
				// the first match, or an empty string when no row matches.
				case 26750:
					return new Tuple<string, string>("", "Realized GL account number");
				case 26710:
					return new Tuple<string, string>("CM20300", "RCPTAMT");
				case 26709:
					return new Tuple<string, string>("CM20300", "receiptdate");
				case 26708:
					return new Tuple<string, string>("CM20300", "RCPTNMBR");
				case 26711:
					return new Tuple<string, string>("CM20300", "RcpType");
				case 26720:
					return new Tuple<string, string>("CM20300", "RcvdFrom");
				case 26753:
					return new Tuple<string, string>("CM20300", "Receiving_DenomEXRate");
				case 26740:
					return new Tuple<string, string>("CM20300", "Receiving_Exchange_Rate");
				case 26754:
					return new Tuple<string, string>("CM20300", "Receiving_MC_Transaction");
				case 26744:
					return new Tuple<string, string>("CM20300", "RCVGRTCLCMTD");
				case 26737:
					return new Tuple<string, string>("CM20300", "RCVGRATETPID");
				case 26762:
					return new Tuple<string, string>("CM20200", "RECONUM");
				case 26761:
					return new Tuple<string, string>("CM20200", "Recond");
				// CMRECNUM is the key both left joins use. The view keeps it from both source
				// tables, so it is filled on every row, unlike the columns reached through the
				// joins.
				case 26700:
					return new Tuple<string, string>("svBankTrx", "CMRECNUM");
				case 26701:
					return new Tuple<string, string>("svBankTrx", "sRecNum");
				case 26729:
					return new Tuple<string, string>("svBankTrx", "RCRDSTTS");
				case 26731:
					return new Tuple<string, string>("svBankTrx", "SRCDOCNUM");
				case 26732:
					return new Tuple<string, string>("svBankTrx", "SRCDOCTYP");
				case 26730:
					return new Tuple<string, string>("svBankTrx", "SOURCDOC");
				case 26742:
					return new Tuple<string, string>("svBankTrx", "TIME1");
				case 26759:
					return new Tuple<string, string>("CM20200", "TRXAMNT");
				case 26758:
					return new Tuple<string, string>("CM20200", "TRXDATE");
				case 26726:
					return new Tuple<string, string>("svBankTrx", "USERDEF1");
				case 26727:
					return new Tuple<string, string>("svBankTrx", "USERDEF2");
				case 26723:
					return new Tuple<string, string>("svBankTrx", "VOIDDATE");
				case 26725:
					return new Tuple<string, string>("svBankTrx", "VOIDDESC");
				case 26724:
					return new Tuple<string, string>("svBankTrx", "VOIDPDATE");
				case 26722:
					return new Tuple<string, string>("svBankTrx", "VOIDED");
				// This is the highest number in the switch. Every number from 26700 through 26766
				// is already taken, so a new case needs a number outside that range.
				case 26766:
					return new Tuple<string, string>("CM20200", "Xfr_Record_Number");
			}

			// Unknown field numbers return null, so callers must handle a missing mapping.
			return null;
		}

		/// <summary>
		/// The view must come first because the joins that follow refer to its alias. Changing the
		/// order would leave a join with no base table.
		/// </summary>
		public static List<Microservice.Shared.Response.TableMetadata> GetTables()
		{
			// A new list is built on each call, so every caller gets its own copy.
			List<Microservice.Shared.Response.TableMetadata> tables = new List<Microservice.Shared.Response.TableMetadata>();

			// The combined open and posted select is exposed under the alias svBankTrx. Every
			// field tagged svBankTrx, and every script that names svBankTrx, resolves against this
			// alias.
			tables.Add(new Microservice.Shared.Response.TableMetadata(GetBankTrxView(), "svBankTrx"));
			// This left join only matches when a row in the combined view has a CMRECNUM present
			// in CM20300. Rows that came from history therefore get null CM20300 columns unless
			// CM20200 and CM20300 share a record number.
			tables.Add(new Microservice.Shared.Response.TableMetadata("CM20300", "svBankTrx", JoinMethod.Left, new string[] { "CMRECNUM", "CMRECNUM" }));
			// CM20200 is joined the same way. Fields tagged CM20200 read from the joined table and
			// not from the view, so they stay null for work rows that have no CM20200 match.
			tables.Add(new Microservice.Shared.Response.TableMetadata("CM20200", "svBankTrx", JoinMethod.Left, new string[] { "CMRECNUM", "CMRECNUM" }));

			// The list holds three entries in the order view, CM20300, CM20200. The two joins name
			// svBankTrx as the table they attach to.
			return tables;
		}

		/// <summary>
		/// The two inner selects are wrapped as derived tables before the union, so each side can
		/// be written and checked on its own.
		/// </summary>
		private static string GetBankTrxView()
		{
			StringBuilder sbSelect = new StringBuilder();

			// Wrapping each select in parentheses makes it a derived table, so the union combines
			// two complete result sets. Outer queries can then treat the whole text as a single
			// source under one alias.
			sbSelect.Append("select * from (");
			// The work select comes first, so SQL Server takes the column names of the union from
			// it. Aliases written in the history select do not rename anything.
			sbSelect.Append(GetBankWorkTrxView());
			// Union all matches columns by position, not by name, so the work and history selects
			// must keep the same column count and the same column order. Adding, removing or
			// moving a column in only one of them either breaks the union or shifts values into
			// the wrong columns.
			sbSelect.Append(") svBankTrxWork union all select * from (");
			// The history text follows the work text, but union all sets no row order, so any
			// ordering has to come from an order by added outside this view.
			sbSelect.Append(GetBankHistTrxView());
			// SQL Server requires an alias on every derived table. That is why svBankTrxWork and
			// svBankTrxHist are named, even though nothing else in this text refers to them.
			sbSelect.Append(") svBankTrxHist");

			// The returned text has no alias of its own. GetTables attaches svBankTrx when it
			// registers the view.
			return sbSelect.ToString();
		}

		/// <summary>
		/// Selects every CM20300 row with no where clause, so each of those rows appears once in
		/// the view.
		/// </summary>
		private static string GetBankWorkTrxView()
		{
			StringBuilder sbSelect = new StringBuilder();

			// Each fragment ends with a comma and a space, or with a space, so consecutive appends
			// join into valid SQL. Dropping that space would glue two tokens together.
			sbSelect.Append("select CMRECNUM, sRecNum, CNTRLTYP, DEPOSITED, MDFUSRID, MODIFDT, CHEKBKID, ");
			sbSelect.Append("depositnumber, RCPTNMBR, receiptdate, RCPTAMT, RcpType, CARDNAME, CURNCYID, BANKNAME, ");
			sbSelect.Append("BNKBRNCH, GLPOSTDT, POSTEDDT, PTDUSRID, CMLinkID, RcvdFrom, DSCRIPTN, VOIDED, VOIDDATE, ");
			sbSelect.Append("VOIDPDATE, VOIDDESC, USERDEF1, USERDEF2, NOTEINDX, RCRDSTTS, SOURCDOC, SRCDOCNUM, SRCDOCTYP, ");
			sbSelect.Append("AUDITTRAIL, ORIGAMT, Checkbook_Amount, RATETPID, RCVGRATETPID, EXGTBLID, XCHGRATE, ");
			sbSelect.Append("Receiving_Exchange_Rate, EXCHDATE, TIME1, RTCLCMTD, RCVGRTCLCMTD, EXPNDATE, CURRNIDX, ");
			// Cash_Account_Index and Realized_GL_Account_Inde are carried through the view. The
			// account number scripts in GetFields read these values from the joined CM20300 table
			// instead.
			sbSelect.Append("DECPLCUR, RLGANLOS, Cash_Account_Index, Realized_GL_Account_Inde, DENXRATE, MCTRXSTT, ");
			// From CMTrxNum onward the work select has no real data: every column through
			// Xfr_Record_Number is a literal, '' for text and 0 for numbers, so the literal alone
			// sets the type on this side.
			sbSelect.Append("Receiving_DenomEXRate, Receiving_MC_Transaction, '' as CMTrxNum, 0 as CMTrxType, ");
			// '1900-01-01' is a string literal. Under SQL Server type precedence it converts to
			// the date type of the matching history column, so it must stay in a format SQL Server
			// can parse as a date.
			sbSelect.Append("'1900-01-01' as TRXDATE, 0 as TRXAMNT, '' as paidtorcvdfrom, 0 as Recond, 0 as RECONUM, 0 as ClrdAmt, ");
			// The placeholders keep the view aligned with the history select. Because of them, a
			// work row shows empty, zero or 1900-01-01 values for CM20200 fields rather than
			// nulls.
			sbSelect.Append("'1900-01-01' as clearedate, 0 as DEPTYPE, 0 as Xfr_Record_Number, 0 as ASI_CM_Document_Status ");
			// NOLOCK reads without taking shared locks, so a report can include rows that are
			// still being written and later rolled back.
			sbSelect.Append("from CM20300 with (NOLOCK) ");

			// The text ends with a trailing space and no semicolon, so GetBankTrxView can append
			// the closing parenthesis and alias straight after it.
			return sbSelect.ToString();
		}

		/// <summary>
		/// Selects every CM20200 row, so the view has one row per CM20300 row plus one per CM20200
		/// row. Union all keeps both when the same record number appears in each table.
		/// </summary>
		private static string GetBankHistTrxView()
		{
			StringBuilder sbSelect = new StringBuilder();

			// History rows have no receipt, card, bank or receiving-currency data. Those columns
			// are filled with blanks, zeros or the 1900-01-01 date so that each one still lines up
			// with the work select. In the same way, the work select fills the CM20200-only
			// columns with placeholders.
			sbSelect.Append("select CMRECNUM, sRecNum, 0 as CNTRLTYP, 0 as DEPOSITED, MDFUSRID, MODIFDT, CHEKBKID, ");
			// Each placeholder sits at the same position as the real column in the work select.
			// For example, receiptdate is the tenth column in both selects.
			sbSelect.Append("'' as depositnumber, '' as RCPTNMBR, '1900-01-01' as receiptdate, 0 as RCPTAMT, 0 as RcpType, '' as CARDNAME, CURNCYID, '' as BANKNAME, ");
			sbSelect.Append("'' as BNKBRNCH, GLPOSTDT, POSTEDDT, PTDUSRID, CMLinkID, '' as RcvdFrom, DSCRIPTN, VOIDED, VOIDDATE, ");
			sbSelect.Append("VOIDPDATE, VOIDDESC, USERDEF1, USERDEF2, NOTEINDX, RCRDSTTS, SOURCDOC, SRCDOCNUM, SRCDOCTYP, ");
			// Both selects list 67 columns in the same order. Count both lists again after any
			// edit to either one.
			sbSelect.Append("AUDITTRAIL, ORIGAMT, Checkbook_Amount, RATETPID, '' as RCVGRATETPID, EXGTBLID, XCHGRATE, ");
			sbSelect.Append("0 as Receiving_Exchange_Rate, EXCHDATE, TIME1, RTCLCMTD, 0 as RCVGRTCLCMTD, EXPNDATE, CURRNIDX, ");
			sbSelect.Append("DECPLCUR, 0 as RLGANLOS, 0 as Cash_Account_Index, 0 as Realized_GL_Account_Inde, DENXRATE, MCTRXSTT, ");
			// From CMTrxNum onward are the columns only CM20200 supplies. Here they carry real
			// values, where the work select fills them with literals.
			sbSelect.Append("0 as Receiving_DenomEXRate, 0 as Receiving_MC_Transaction, CMTrxNum, CMTrxType, ");
			sbSelect.Append("TRXDATE, TRXAMNT, paidtorcvdfrom, Recond, RECONUM, ClrdAmt, ");
			// Every history row is tagged with status 2 and every work row with status 0. The
			// "Business object key" script and the status list items depend on these two values,
			// so all three must change together.
			sbSelect.Append("clearedate, DEPTYPE, Xfr_Record_Number, 2 as ASI_CM_Document_Status ");
			// MODIFDT is selected from CM20200 here, and GetSplitQueryRestrictions measures this
			// same column on CM20200 directly.
			sbSelect.Append("from CM20200 with (NOLOCK) ");

			return sbSelect.ToString();
		}

		/// <summary>
		/// The TableName on each field chooses which source supplies the column: the unioned view,
		/// or one of the left-joined tables. An empty TableName means the value comes from the
		/// Script instead.
		/// </summary>
		public static FieldMetadataResponse GetFields()
		{
			// Fields are returned in list order. Computed fields set TableName to an empty string
			// and give a SQL Script that names svBankTrx or CM20300, so those aliases must stay as
			// GetTables defines them. The Business object key script turns status 0 with CMRECNUM
			// 15 into 0\BR\Bank Transaction Entry\15, and any other status, such as 2, into the
			// same path ending in Entry History\15. The doubled backslashes in C# become single
			// backslashes in the SQL.
			List<FieldMetadata> fieldMetadata = new List<FieldMetadata>()
			{
                new FieldMetadata
                {
                    // Only the first few fields set CanGroup to true; every field after them sets
                    // it to false.
                    TableName = "svBankTrx",
                    Name = "CHEKBKID",
                    Label = "Checkbook ID",
                    Type = nameof(FieldType.Text),
					CanGroup = true
                },
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "GLPOSTDT",
					Label = "GL posting date",
					Type = nameof(FieldType.DateTime),
					CanGroup = true
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "DSCRIPTN",
					Label = "Description",
					Type = nameof(FieldType.Text),
					CanGroup = true
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "SOURCDOC",
					Label = "Source document",
					Type = nameof(FieldType.Text),
					CanGroup = true
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "Checkbook_Amount",
					Label = "Checkbook amount",
					Type = nameof(FieldType.Currency),
					CanGroup = true
				},

                new FieldMetadata("svBankTrx", "CMRECNUM", "Record number", FieldType.Fixed, 1, false)
				{
					DecimalPlaces = 0,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "sRecNum",
					Label = "Record number string",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "CM20300",
					Name = "DEPOSITED",
					Label = "Deposited",
					Type = nameof(FieldType.Boolean),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "MDFUSRID",
					Label = "Modified user ID",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "MODIFDT",
					Label = "Modified date",
					Type = nameof(FieldType.DateTime),
					CanGroup = false
				},
                new FieldMetadata
                {
					TableName = "CM20300",
					Name = "depositnumber",
					Label = "Deposit number",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
               {
					TableName = "CM20300",
					Name = "RCPTNMBR",
					Label = "Receipt number",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "CM20300",
					Name = "receiptdate",
					Label = "Receipt date",
					Type = nameof(FieldType.DateTime),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "CM20300",
					Name = "RCPTAMT",
					Label = "Receipt amount",
					Type = nameof(FieldType.Currency),
					CanGroup = false
				},
                new FieldMetadata
                {
					TableName = "CM20300",
					Name = "CARDNAME",
					Label = "Card name",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "CURNCYID",
					Label = "Currency ID",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "CM20300",
					Name = "BANKNAME",
					Label = "Bank name",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "CM20300",
					Name = "BNKBRNCH",
					Label = "Bank branch",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "POSTEDDT",
					Label = "Posted date",
					Type = nameof(FieldType.DateTime),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "PTDUSRID",
					Label = "Posted user ID",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "CMLinkID",
					Label = "CM link ID",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "CM20300",
					Name = "RcvdFrom", 			
					Label = "Received from",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "VOIDED",
					Label = "Voided",
					Type = nameof(FieldType.Boolean),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "VOIDDATE",
					Label = "Void date",
					Type = nameof(FieldType.DateTime),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "VOIDPDATE",
					Label = "Void GL posting date",
					Type = nameof(FieldType.DateTime),
					CanGroup = false
				},
                new FieldMetadata
                {
					TableName = "svBankTrx",
					Name = "VOIDDESC",
					Label = "Void description",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "USERDEF1",
					Label = "User defined 1",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "USERDEF2",
					Label = "User defined 2",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "NOTEINDX",
					Label = "Note index",
					Type = nameof(FieldType.Fixed),
					DecimalPlaces = 0,
					SummaryMethod = SummaryMethod.None.ToString(),
					CanGroup = false
				},
                new FieldMetadata
                {
					TableName = "",
					Name = "Note",
					Label = "Note",
					Type = nameof(FieldType.LookupColumnValue),
					Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svBankTrx.NOTEINDX),'')",
					ScriptLanguage = ScriptLanguage.SQL.ToString(),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "",
					Name = "Business object key",
					Label = "Business object key",
					Type = nameof(FieldType.Text),
					Script = "CASE WHEN svBankTrx.ASI_CM_Document_Status = 0 THEN '0\\BR\\Bank Transaction Entry\\' + CAST(svBankTrx.CMRECNUM AS VARCHAR) ELSE '0\\BR\\Bank Transaction Entry History\\' + CAST(svBankTrx.CMRECNUM AS VARCHAR) END",
					ScriptLanguage = ScriptLanguage.SQL.ToString(),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "SRCDOCNUM",
					Label = "Source document number",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "SRCDOCTYP",
					Label = "Source document type",
					Type = nameof(FieldType.Number),
					CanGroup = false,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "AUDITTRAIL",
					Label = "Audit trail code",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "ORIGAMT",
					Label = "Originating amount",
					Type = nameof(FieldType.Currency),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "RATETPID",
					Label = "Rate type ID",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "CM20300",
					Name = "RCVGRATETPID",
					Label = "Receiving rate type ID",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "EXGTBLID",
					Label = "Exchange table ID",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "XCHGRATE",
					Label = "Exchange rate",
					Type = nameof(FieldType.Fixed),
					CanGroup = false,
					DecimalPlaces = 5,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
				new FieldMetadata
				{
					TableName = "CM20300",
					Name = "Receiving_Exchange_Rate",
					Label = "Receiving exchange rate",
					Type = nameof(FieldType.Fixed),
					CanGroup = false,
					DecimalPlaces = 5,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "EXCHDATE",
					Label = "Exchange date",
					Type = nameof(FieldType.DateTime),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "TIME1",
					Label = "Exchange time",
					Type = nameof(FieldType.Time),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "EXPNDATE",
					Label = "Expiration date",
					Type = nameof(FieldType.DateTime),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "CURRNIDX",
					Label = "Currency index",
					Type = nameof(FieldType.Number),
					CanGroup = false,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
				new FieldMetadata
				{
					TableName = "",
					Name = "Decimal places currency",
					Label = "Decimal places currency",
					Type = nameof(FieldType.Number),
					Script = "svBankTrx.DECPLCUR - 1",
					ScriptLanguage = ScriptLanguage.SQL.ToString(),
					CanGroup = false,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
				new FieldMetadata
				{
					TableName = "CM20300",
					Name = "RLGANLOS",
					Label = "Realized gain-loss amount",
					Type = nameof(FieldType.Currency),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "",
					Name = "Account number",
					Label = "Account number",
					Type = nameof(FieldType.Text),
					Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = CM20300.Cash_Account_Index),'')",
					ScriptLanguage = ScriptLanguage.SQL.ToString(),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "",
					Name = "Realized GL account number",
					Label = "Realized GL account number",
					Type = nameof(FieldType.Text),
					Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = CM20300.Realized_GL_Account_Inde),'')",
					ScriptLanguage = ScriptLanguage.SQL.ToString(),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "DENXRATE",
					Label = "Denomination exchange rate",
					Type = nameof(FieldType.Fixed),
					CanGroup = false,
					DecimalPlaces = 5,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
				new FieldMetadata
				{
					TableName = "CM20300",
					Name = "Receiving_DenomEXRate",
					Label = "Receiving denomination exchange rate",
					Type = nameof(FieldType.Fixed),
					CanGroup = false,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "CMTrxNum",
					Label = "CM transaction number",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "TRXDATE",
					Label = "Transaction date",
					Type = nameof(FieldType.DateTime),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "TRXAMNT",
					Label = "Transaction amount",
					Type = nameof(FieldType.Currency),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "paidtorcvdfrom",
					Label = "Paid to / Received from",
					Type = nameof(FieldType.Text),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "Recond",
					Label = "Reconciled",
					Type = nameof(FieldType.Boolean),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "RECONUM",
					Label = "Reconcile number",
					Type = nameof(FieldType.Number),
					CanGroup = false,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "ClrdAmt",
					Label = "Cleared amount",
					Type = nameof(FieldType.Currency),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "clearedate",
					Label = "Cleared date",
					Type = nameof(FieldType.DateTime),
					CanGroup = false
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "Xfr_Record_Number",
					Label = "Transfer record number",
					Type = nameof(FieldType.Number),
					CanGroup = false,
					SummaryMethod = SummaryMethod.None.ToString(),
				},
                new FieldMetadata
				{
					TableName = "CM20300",
					Name = "CNTRLTYP",
					Label = "Control type",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, ""),
                        new FieldListItemMetadata(1, "Transaction"),
                        new FieldListItemMetadata(2, "Receipt")
                    },
				},
                new FieldMetadata
				{
					TableName = "CM20300",
					Name = "RcpType",
					Label = "Receipt type",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Check"),
                        new FieldListItemMetadata(2, "Cash"),
                        new FieldListItemMetadata(3, "Credit card")
                    },
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "RCRDSTTS",
					Label = "Record status",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(1, "Begin"),
                        new FieldListItemMetadata(2, "Commit"),
                        new FieldListItemMetadata(3, "Voiding"),
                    },
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "RTCLCMTD",
					Label = "Rate calculation method",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, ""),
                        new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide")
                    },
				},
				new FieldMetadata
				{
					TableName = "CM20300",
					Name = "RCVGRTCLCMTD",
					Label = "Receiving rate calculation method",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata(0, ""),
                        new FieldListItemMetadata(1, "Multiply"),
                        new FieldListItemMetadata(2, "Divide")
                    },
				},
                new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "MCTRXSTT",
					Label = "Multicurrency transaction state",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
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
                    },
				},
				new FieldMetadata
				{
					TableName = "CM20300",
					Name = "Receiving_MC_Transaction",
					Label = "Receiving MC transaction state",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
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
                    },
				},
				new FieldMetadata
				{
					TableName = "svBankTrx",
					Name = "ASI_CM_Document_Status",
					Label = "Document status",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
                    {
                       new FieldListItemMetadata(0, "Receipt"),
                        new FieldListItemMetadata(2, "Transaction")
                    },
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "CMTrxType",
					Label = "CM transaction type",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
                    {
                       new FieldListItemMetadata(1, "Deposit"),
					   new FieldListItemMetadata(2, "Receipt"),
                       new FieldListItemMetadata(3, "Check"),
					   new FieldListItemMetadata(4, "Withdrawl"),
					   new FieldListItemMetadata(5, "Increase adjustment"),
					   new FieldListItemMetadata(6, "Decrease adjustment"),
					   new FieldListItemMetadata(7, "Interest income"),
					   new FieldListItemMetadata(8, "Other income"),
					   new FieldListItemMetadata(9, "Other expense"),
					   new FieldListItemMetadata(10, "Service charge"),
					},
				},
				new FieldMetadata
				{
					TableName = "CM20200",
					Name = "DEPTYPE",
					Label = "Deposit type",
					Type = nameof(FieldType.SmartList),
					CanGroup = false,
					ListItems = new List<FieldListItemMetadata>
                    {
                       new FieldListItemMetadata(1, "Deposit with receipts"),
					   new FieldListItemMetadata(2, "Deposit without receipts"),
                       new FieldListItemMetadata(3, "Clearing deposit"),
					},
				},
            };

			// The whole field list is built fresh on every call, so callers can change the result
			// without affecting later calls.
			FieldMetadataResponse fields = new FieldMetadataResponse
			{
				Fields = fieldMetadata
			};

			// SmartList fields carry ListItems that pair a stored integer with its label, so a
			// stored value with no item, such as a CNTRLTYP of 3, has no label in these lists. The
			// Note and account number scripts wrap a top 1 subquery in isnull, so a missing note
			// or account shows as an empty string rather than null.
			return fields;
		}

		/// <summary>
		/// Returns only the note-editing form. The two string keys are passed on as given and must
		/// match the keys the consuming side expects.
		/// </summary>
		public static List<FormMetadata> GetForms()
		{

			// The list starts empty and receives exactly one form, so callers always get a list
			// with one entry.
			List<FormMetadata> forms = new List<FormMetadata>();

			/*Edit Note*/
			FormMetadata frmNoteForm = ModuleHelper.GetEditNoteForm("Edit bank transaction note", "gl-bank-transaction", "gl-bank-transaction-note");
			// The three strings go to ModuleHelper.GetEditNoteForm as they stand, and whatever it
			// returns is added without further checks.
			forms.Add(frmNoteForm);

			return forms;
		}

		/// <summary>
		/// Splits queries over the combined view into one restriction per month of MODIFDT. The
		/// range runs from the earliest start to the latest end across both source tables. For
		/// example, if work rows run from 2021-03 to 2021-05 and history rows from 2020-11 to
		/// 2021-02, the range covers 2020-11 through 2021-05.
		/// </summary>
		public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
		{
			// The source tables are measured directly rather than through the view, but the
			// restrictions that come back target the view alias svBankTrx.
			var dtWorkDateRange = await QueryHelper.GetStartEndDates(db, "CM20300", "MODIFDT");
			// The two awaits run one after the other, so only one query is active on the
			// connection at a time. Both go through the connection passed in, which this method
			// neither opens nor closes.
			var dtHistDateRange = await QueryHelper.GetStartEndDates(db, "CM20200", "MODIFDT");


			// The null-conditional operators let an empty table, which yields no date range, drop
			// out of the comparison without throwing.
			var dateStart = DateRangeHelper.GetMinDate(dtWorkDateRange?.Item1, dtHistDateRange?.Item1);
			// For example, a CM20300 end of 2021-05-20 and a CM20200 end of 2021-02-10 give
			// 2021-05-20 as the end of the range.
			var dateEnd = DateRangeHelper.GetMaxDate(dtWorkDateRange?.Item2, dtHistDateRange?.Item2);

			// Returns null rather than an empty list when neither table gives a usable date, so
			// callers must check for null.
			if (dateStart == null || dateEnd == null)
			{
				// Checking both bounds for null first is what lets the .Value reads on the next
				// line succeed.
				return null;
			}
			// The column and alias given here must match the MODIFDT column exposed by the view.
			return SplitRestrictionHelper.GetMonthRestrictions(dateStart.Value, dateEnd.Value, "MODIFDT", "svBankTrx");
		}
	}
}
