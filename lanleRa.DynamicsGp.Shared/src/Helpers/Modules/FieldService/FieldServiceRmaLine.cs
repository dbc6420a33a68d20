/*
 * Builds one SQL view of return lines that stacks rows from a work table and a history table,
 * describes the fields a caller can pick from that view, and splits the view's entry dates into
 * monthly query restrictions. GetTables wraps the SQL from GetRmaLineView, which joins
 * GetRmaLineWorkView and GetRmaLineHistoryView with union all, under the name srvRmaLine.
 * GetFields describes the columns of that same view, and its computed fields use T-SQL scripts
 * that refer back to the srvRmaLine name. The name, the selected column names and the field list
 * must therefore stay in step. GetSplitQueryRestrictions reads the entry dates of both underlying
 * tables to choose the month span. Every member is static and keeps no shared state, so the
 * methods can be called in any order.
 */
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
	/// <summary>
	/// Each method builds its strings and lists anew on every call, so a caller can change a
	/// returned list without affecting later calls.
	/// </summary>
	public static class FieldServiceRmaLine
	{
		public static Tuple<string, string> GetFieldName(int fieldNumber)
		{
			return null;
		}

		/// <summary>
		/// Returns a single table entry that pairs the union SQL with the name srvRmaLine.
		/// GetFields uses that name as the table of each column field and inside its Script
		/// expressions, and GetSplitQueryRestrictions passes it too. Renaming it here means
		/// matching edits in both of those places.
		/// </summary>
		public static List<TableMetadata> GetTables()
		{
			return new List<TableMetadata>
			{
				new TableMetadata(GetRmaLineView(), "srvRmaLine")
			};
		}

		/// <summary>
		/// Combines work rows and history rows into one result set. Union all keeps every row,
		/// including any that appear in both tables, and does not do the duplicate removal a plain
		/// union would. Each inner select is wrapped as a derived table with its own alias because
		/// SQL Server requires an alias on a subquery in a from clause.
		/// </summary>
		private static string GetRmaLineView()
		{
			var sb = new StringBuilder();
			// The trailing space after srvRmaLineWork keeps the next appended fragment from
			// running into the alias.
			sb.Append("select * from (" + GetRmaLineWorkView() + ") srvRmaLineWork ");
			// Union all matches columns by position, not by name, so both inner selects must list
			// the same columns in the same order with compatible types. The two column lists below
			// are written identically for that reason.
			sb.Append("union all select * from (" + GetRmaLineHistoryView() + ") srvRmaLineHistory");

			return sb.ToString();
		}

		/// <summary>
		/// Selects the line columns from SVC05200 and adds a constant DocumentStatus of 0. The
		/// DocumentStatus list field in GetFields maps 0 to "Work", so this literal is what keeps a
		/// row's source table visible after the union.
		/// </summary>
		private static string GetRmaLineWorkView()
		{
			var sb = new StringBuilder();
			// DocumentStatus comes first here and in the history select, so the positional union
			// lines up. A column added to this list must be added at the same position in
			// GetRmaLineHistoryView, and described in GetFields if users should be able to pick
			// it.
			sb.Append("select 0 as DocumentStatus, RETDOCID, Return_Record_Type, LNSEQNBR, RETTYPE, RMA_Status, RETSTAT, Received, SVC_Ready_To_Close, ");
			sb.Append("NOTEINDX, RETORIG, ENTDTE, ETADTE, RETUDATE, COMPDTE, OFFID, LOCNCODE, ADRSCODE, ITEMNMBR, EXTDCOST, XTNDPRCE, ");
			sb.Append("SVC_Next_Line_SEQ_Number, SVC_Prev_Line_SEQ_Number, Traveler_Printed, SVC_RMA_Reason_Code, SVC_RMA_Reason_Code_Desc, ");
			sb.Append("RETREF, CALLNBR, EQPLINE, LNITMSEQ, SVC_RMA_From_Service, SOPNUMBE, CMPNTSEQ, SOP_Line_Item_Sequence, ENTTME, ETATME, ");
			sb.Append("Commit_Date, Commit_Time, Return_Time, COMPTME, PRMDATE, REFRENCE, USERID, RTRNNAME, RETADDR1, RETADDR2, RETADDR3, ");
			sb.Append("RTRNCITY, SVC_Return_State, RTRNZIP, Return_Country, CUSTNMBR, CUSTNAME, CONTACT, ADDRESS1, ADDRESS2, ADDRESS3, ");
			sb.Append("CITY, STATE, ZIPCODE, COUNTRY, Bill_To_Customer, SVC_Bill_To_Address_Code, CSTPONBR, QUANTITY, UOFM, ITEMDESC, UNITCOST, ");
			sb.Append("ORUNTCST, OREXTCST, UNITPRCE, ORUNTPRC, OXTNDPRC, CUSTOWN, FACTSEAL, ORDDOCID, TRANSLINESEQ, STATUS, Flat_Rate_Repair_Price, ");
			sb.Append("Orig_Flat_RepairPrice, Repair_Price, Originating_Repair_Price, NTE_Price, Originating_NTE_Price, Repair_Cost, ");
			sb.Append("Originating_Repair_Cost, Bill_of_Lading, SHIPMTHD, Credit_SOP_Number, Credit_SOP_Line_Item_Seq, Replace_SOP_Number, ");
			sb.Append("Replace_SOP_Line_Item_Se, Location_Code_Replacemen, Replace_Item_Number, Replace_U_Of_M, Replace_Price_Level, ");
			sb.Append("Replace_QTY, Replace_Cost, Originating_Replace_Cost, Replace_Price, Originating_Replace_Pric, SOP_Number_Invoice, ");
			sb.Append("Item_Number_Invoice, USERDEF1, USERDEF2, USRDEF03, USRDEF04, USRDEF05, CURRNIDX, Return_Item_Number, Return_Item_Description, ");
			sb.Append("Return_Location_Code, Return_QTY, Return_U_Of_M, RETCOST, Originating_Return_Cost, SVC_Extended_Return_Cost, ");
			sb.Append("SVC_Orig_Ext_Return_Cost, SVC_Return_Price_Level, SVC_Return_Price, Originating_Return_Price, SVC_Extended_Return_Pric, ");
			sb.Append("SVC_Orig_Ext_Return_Pric, SVC_FO_ID, SVC_SCM_Complete, SRVRECTYPE, SOPTYPE, Credit_SOP_Type, Replace_SOP_Type, ");
			sb.Append("DECPLQTY, DECPLCUR, ODECPLCU ");
			// Every fragment ends with a space or a comma and a space, so the appended pieces join
			// into valid SQL. The space after ODECPLCU separates the last column from this from
			// clause.
			sb.Append("from SVC05200");

			return sb.ToString();
		}

		/// <summary>
		/// Uses the same column list as the work select but reads SVC35200 and tags each row with
		/// DocumentStatus 1, which GetFields labels "History".
		/// </summary>
		private static string GetRmaLineHistoryView()
		{
			var sb = new StringBuilder();
			// Only the leading literal differs from the work select. That literal is what lets a
			// filter on DocumentStatus pick out work rows (0) or history rows (1) from the
			// combined view.
			sb.Append("select 1 as DocumentStatus, RETDOCID, Return_Record_Type, LNSEQNBR, RETTYPE, RMA_Status, RETSTAT, Received, SVC_Ready_To_Close, ");
			sb.Append("NOTEINDX, RETORIG, ENTDTE, ETADTE, RETUDATE, COMPDTE, OFFID, LOCNCODE, ADRSCODE, ITEMNMBR, EXTDCOST, XTNDPRCE, ");
			sb.Append("SVC_Next_Line_SEQ_Number, SVC_Prev_Line_SEQ_Number, Traveler_Printed, SVC_RMA_Reason_Code, SVC_RMA_Reason_Code_Desc, ");
			sb.Append("RETREF, CALLNBR, EQPLINE, LNITMSEQ, SVC_RMA_From_Service, SOPNUMBE, CMPNTSEQ, SOP_Line_Item_Sequence, ENTTME, ETATME, ");
			sb.Append("Commit_Date, Commit_Time, Return_Time, COMPTME, PRMDATE, REFRENCE, USERID, RTRNNAME, RETADDR1, RETADDR2, RETADDR3, ");
			sb.Append("RTRNCITY, SVC_Return_State, RTRNZIP, Return_Country, CUSTNMBR, CUSTNAME, CONTACT, ADDRESS1, ADDRESS2, ADDRESS3, ");
			sb.Append("CITY, STATE, ZIPCODE, COUNTRY, Bill_To_Customer, SVC_Bill_To_Address_Code, CSTPONBR, QUANTITY, UOFM, ITEMDESC, UNITCOST, ");
			sb.Append("ORUNTCST, OREXTCST, UNITPRCE, ORUNTPRC, OXTNDPRC, CUSTOWN, FACTSEAL, ORDDOCID, TRANSLINESEQ, STATUS, Flat_Rate_Repair_Price, ");
			sb.Append("Orig_Flat_RepairPrice, Repair_Price, Originating_Repair_Price, NTE_Price, Originating_NTE_Price, Repair_Cost, ");
			sb.Append("Originating_Repair_Cost, Bill_of_Lading, SHIPMTHD, Credit_SOP_Number, Credit_SOP_Line_Item_Seq, Replace_SOP_Number, ");
			sb.Append("Replace_SOP_Line_Item_Se, Location_Code_Replacemen, Replace_Item_Number, Replace_U_Of_M, Replace_Price_Level, ");
			sb.Append("Replace_QTY, Replace_Cost, Originating_Replace_Cost, Replace_Price, Originating_Replace_Pric, SOP_Number_Invoice, ");
			sb.Append("Item_Number_Invoice, USERDEF1, USERDEF2, USRDEF03, USRDEF04, USRDEF05, CURRNIDX, Return_Item_Number, Return_Item_Description, ");
			sb.Append("Return_Location_Code, Return_QTY, Return_U_Of_M, RETCOST, Originating_Return_Cost, SVC_Extended_Return_Cost, ");
			sb.Append("SVC_Orig_Ext_Return_Cost, SVC_Return_Price_Level, SVC_Return_Price, Originating_Return_Price, SVC_Extended_Return_Pric, ");
			sb.Append("SVC_Orig_Ext_Return_Pric, SVC_FO_ID, SVC_SCM_Complete, SRVRECTYPE, SOPTYPE, Credit_SOP_Type, Replace_SOP_Type, ");
			sb.Append("DECPLQTY, DECPLCUR, ODECPLCU ");
			// Both tables are read with the same column names, so GetSplitQueryRestrictions can
			// query ENTDTE on each of them directly.
			sb.Append("from SVC35200");

			return sb.ToString();
		}

		/// <summary>
		/// Builds the list of fields exposed on the srvRmaLine view. Most entries name a column of
		/// the union select and give it a label and a FieldType. List fields carry ListItems that
		/// turn stored integers into labels; for example, a Return_Record_Type of 2 shows as
		/// "Closed". Sequence numbers, indexes and numeric status codes get SummaryMethod None,
		/// passed as the string "None" through Enum.GetName, so they are not treated like amounts
		/// to be summed. The whole-number ones also get DecimalPlaces 0.
		/// </summary>
		public static FieldMetadataResponse GetFields()
		{
			// Entries with an empty table name have no backing column and are computed from a
			// T-SQL Script. The Note field reads the TXTFIELD row in SY03900 whose NOTEINDX
			// matches the line's NOTEINDX. Top 1 limits the lookup to one row, and isnull turns a
			// missing note into an empty string. The three decimal-place fields subtract one from
			// the stored value, so a DECPLQTY of 3 is reported as 2. The scripts qualify columns
			// with srvRmaLine, so they resolve only against the table name set in GetTables.
			var fields = new List<FieldMetadata>
			{
				new FieldMetadata("srvRmaLine", "RETDOCID", "Return document ID", FieldType.Text, 1, true),
				new FieldMetadata("srvRmaLine", "Return_Record_Type", "Return record type", FieldType.List, true)
				{
					ListItems = new List<FieldListItemMetadata>
					{
						new FieldListItemMetadata(1, "Open"),
						new FieldListItemMetadata(2, "Closed")
					}
				},
				new FieldMetadata("srvRmaLine", "LNSEQNBR", "Line sequence number", FieldType.WholeNumber, 2, true)
				{
					DecimalPlaces = 0,
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "RETTYPE", "Return type", FieldType.Text, true),
				new FieldMetadata("srvRmaLine", "RMA_Status", "RMA status", FieldType.Number, true)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "RETSTAT", "Return status", FieldType.Text, true),
				new FieldMetadata("srvRmaLine", "Received", "Received", FieldType.Boolean, true),
				new FieldMetadata("srvRmaLine", "SVC_Ready_To_Close", "Ready to close", FieldType.Boolean, true),
				new FieldMetadata("srvRmaLine", "NOTEINDX", "Note index", FieldType.WholeNumber, false)
				{
					DecimalPlaces = 0,
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("", "Note", FieldType.MultiLineText, false)
				{
					Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = srvRmaLine.NOTEINDX),'')",
					ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql)
				},
				new FieldMetadata("srvRmaLine", "RETORIG", "Return origin", FieldType.List, true)
				{
					ListItems = new List<FieldListItemMetadata>
					{
						new FieldListItemMetadata(1, "None"),
						new FieldListItemMetadata(2, "Service call"),
						new FieldListItemMetadata(3, "Sales invoice")
					}
				},
				new FieldMetadata("srvRmaLine", "ENTDTE", "Entry date", FieldType.Date, true),
				new FieldMetadata("srvRmaLine", "ETADTE", "ETA date", FieldType.Date, true),
				new FieldMetadata("srvRmaLine", "RETUDATE", "Return date", FieldType.Date, true),
				new FieldMetadata("srvRmaLine", "COMPDTE", "Complete date", FieldType.Date, true),
				new FieldMetadata("srvRmaLine", "OFFID", "Office ID", FieldType.Text, true),
				new FieldMetadata("srvRmaLine", "LOCNCODE", "Location code", FieldType.Text, true),
				new FieldMetadata("srvRmaLine", "ADRSCODE", "Address code", FieldType.Text, true),
				new FieldMetadata("srvRmaLine", "ITEMNMBR", "Item number", FieldType.Text, true),
				new FieldMetadata("srvRmaLine", "EXTDCOST", "Extended cost", FieldType.WholeCurrency, true),
				new FieldMetadata("srvRmaLine", "XTNDPRCE", "Extended price", FieldType.WholeCurrency, true),
				new FieldMetadata("srvRmaLine", "SVC_Next_Line_SEQ_Number", "Next line sequence number", FieldType.WholeNumber, false)
				{
					DecimalPlaces = 0,
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "SVC_Prev_Line_SEQ_Number", "Prev line sequence number", FieldType.WholeNumber, false)
				{
					DecimalPlaces = 0,
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "Traveler_Printed", "Traveler printed", FieldType.Boolean, false),
				new FieldMetadata("srvRmaLine", "SVC_RMA_Reason_Code", "RMA reason code", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "SVC_RMA_Reason_Code_Desc", "RMA reason code description", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "RETREF", "Return reference", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "CALLNBR", "Service call number", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "EQPLINE", "Equipment line item sequence", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "LNITMSEQ", "Line item sequence", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "SVC_RMA_From_Service", "RMA from service", FieldType.Boolean, false),
				new FieldMetadata("srvRmaLine", "SOPNUMBE", "SOP number", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "CMPNTSEQ", "Component sequence", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "SOP_Line_Item_Sequence", "SOP line item sequence", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "ENTTME", "Entry time", FieldType.Time, false),
				new FieldMetadata("srvRmaLine", "ETATME", "ETA time", FieldType.Time, false),
				new FieldMetadata("srvRmaLine", "Commit_Date", "Commit date", FieldType.Date, false),
				new FieldMetadata("srvRmaLine", "Commit_Time", "Commit time", FieldType.Time, false),
				new FieldMetadata("srvRmaLine", "Return_Time", "Return time", FieldType.Time, false),
				new FieldMetadata("srvRmaLine", "COMPTME", "Complete time", FieldType.Time, false),
				new FieldMetadata("srvRmaLine", "PRMDATE", "Promised date", FieldType.Date, false),
				new FieldMetadata("srvRmaLine", "REFRENCE", "Reference", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "USERID", "User ID", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "RTRNNAME", "Return address name", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "RETADDR1", "Return address 1", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "RETADDR2", "Return address 2", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "RETADDR3", "Return address 3", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "RTRNCITY", "Return address city", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "SVC_Return_State", "Return state", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "RTRNZIP", "Return address zip code", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Return_Country", "Return country", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "CUSTNMBR", "Customer ID", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "CUSTNAME", "Customer name", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "CONTACT", "Contact", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "ADDRESS1", "Address 1", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "ADDRESS2", "Address 2", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "ADDRESS3", "Address 3", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "CITY", "City", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "STATE", "State", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "ZIPCODE", "Zip code", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "COUNTRY", "Country", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Bill_To_Customer", "Bill to customer ID", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "SVC_Bill_To_Address_Code", "Bill to address code", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "CSTPONBR", "Customer PO number", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "QUANTITY", "Quantity", FieldType.WholeNumber, false),
				new FieldMetadata("srvRmaLine", "UOFM", "U of M", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "ITEMDESC", "Item description", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "UNITCOST", "Unit cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "ORUNTCST", "Originating unit cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "OREXTCST", "Originating extended cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "UNITPRCE", "Unit price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "ORUNTPRC", "Originating unit price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "OXTNDPRC", "Originating extended price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "CUSTOWN", "Customer owned", FieldType.Boolean, false),
				new FieldMetadata("srvRmaLine", "FACTSEAL", "Factory sealed", FieldType.Boolean, false),
				new FieldMetadata("srvRmaLine", "ORDDOCID", "Order document ID", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "TRANSLINESEQ", "Transfer line item sequence", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "STATUS", "Transfer status", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "Flat_Rate_Repair_Price", "Flat rate repair price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Orig_Flat_RepairPrice", "Originating flat rate repair price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Repair_Price", "Repair price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Originating_Repair_Price", "Originating repair price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "NTE_Price", "NTE price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Originating_NTE_Price", "Originating NTE price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Repair_Cost", "Repair cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Originating_Repair_Cost", "Originating repair cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Bill_of_Lading", "Bill of lading", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "SHIPMTHD", "Shipping method", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Credit_SOP_Number", "Credit SOP number", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Credit_SOP_Line_Item_Seq", "Credit SOP line item sequence", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "Replace_SOP_Number", "Replace SOP number", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Replace_SOP_Line_Item_Se", "Replace SOP line item sequence", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "Location_Code_Replacemen", "Location code replacement", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Replace_Item_Number", "Replace item number", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Replace_U_Of_M", "Replace U of M", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Replace_Price_Level", "Replace price level", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Replace_QTY", "Replace quantity", FieldType.WholeNumber, false),
				new FieldMetadata("srvRmaLine", "Replace_Cost", "Replace cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Originating_Replace_Cost", "Originating replace cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Replace_Price", "Replace price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Originating_Replace_Pric", "Originating replace price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "SOP_Number_Invoice", "SOP number invoice", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Item_Number_Invoice", "Item number invoice", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "USERDEF1", "User defined 1", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "USERDEF2", "User defined 2", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "USRDEF03", "User defined 3", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "USRDEF04", "User defined 4", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "USRDEF05", "User defined 5", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "CURRNIDX", "Currency index", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "Return_Item_Number", "Return item number", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Return_Item_Description", "Return item description", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Return_Location_Code", "Return location code", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "Return_QTY", "Return quantity", FieldType.WholeNumber, false),
				new FieldMetadata("srvRmaLine", "Return_U_Of_M", "Return U of M", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "RETCOST", "Return cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Originating_Return_Cost", "Originating return cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "SVC_Extended_Return_Cost", "Extended return cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "SVC_Orig_Ext_Return_Cost", "Originating extended return cost", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "SVC_Return_Price_Level", "Return price level", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "SVC_Return_Price", "Return price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "Originating_Return_Price", "Originating return price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "SVC_Extended_Return_Pric", "Extended return price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "SVC_Orig_Ext_Return_Pric", "Originating extended return price", FieldType.WholeCurrency, false),
				new FieldMetadata("srvRmaLine", "SVC_FO_ID", "FO ID", FieldType.Text, false),
				new FieldMetadata("srvRmaLine", "SVC_SCM_Complete", "SCM complete", FieldType.Number, false)
				{
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "SRVRECTYPE", "Service record type", FieldType.List, false)
				{
					ListItems = new List<FieldListItemMetadata>
					{
						new FieldListItemMetadata(0, ""),
						new FieldListItemMetadata(1, "Quote"),
						new FieldListItemMetadata(2, "Open"),
						new FieldListItemMetadata(3, "Invoiced")
					}
				},
				new FieldMetadata("srvRmaLine", "SOPTYPE", "SOP type", FieldType.List, false)
				{
					ListItems = new List<FieldListItemMetadata>
					{
						new FieldListItemMetadata(0, ""),
						new FieldListItemMetadata(1, "Quote"),
						new FieldListItemMetadata(2, "Order"),
						new FieldListItemMetadata(3, "Invoice"),
						new FieldListItemMetadata(4, "Return"),
						new FieldListItemMetadata(5, "Back order"),
						new FieldListItemMetadata(6, "Fulfillment order")
					}
				},
				new FieldMetadata("srvRmaLine", "Credit_SOP_Type", "Credit SOP type", FieldType.List, false)
				{
					ListItems = new List<FieldListItemMetadata>
					{
						new FieldListItemMetadata(0, ""),
						new FieldListItemMetadata(1, "Quote"),
						new FieldListItemMetadata(2, "Order"),
						new FieldListItemMetadata(3, "Invoice"),
						new FieldListItemMetadata(4, "Return"),
						new FieldListItemMetadata(5, "Back order"),
						new FieldListItemMetadata(6, "Fulfillment order")
					}
				},
				new FieldMetadata("srvRmaLine", "Replace_SOP_Type", "Replace SOP type", FieldType.List, false)
				{
					ListItems = new List<FieldListItemMetadata>
					{
						new FieldListItemMetadata(0, ""),
						new FieldListItemMetadata(1, "Quote"),
						new FieldListItemMetadata(2, "Order"),
						new FieldListItemMetadata(3, "Invoice"),
						new FieldListItemMetadata(4, "Return"),
						new FieldListItemMetadata(5, "Back order"),
						new FieldListItemMetadata(6, "Fulfillment order")
					}
				},
				new FieldMetadata("", "Decimal places QTYS", FieldType.Number, false)
				{
					Script = "srvRmaLine.DECPLQTY - 1",
					ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql),
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("", "Decimal places currency", FieldType.Number, false)
				{
					Script = "srvRmaLine.DECPLCUR - 1",
					ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql),
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("", "Originating decimal places currency", FieldType.Number, false)
				{
					Script = "srvRmaLine.ODECPLCU - 1",
					ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.TSql),
					SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
				},
				new FieldMetadata("srvRmaLine", "DocumentStatus", "Status", FieldType.List, false)
				{
					ListItems = new List<FieldListItemMetadata> {
						new FieldListItemMetadata(0, "Work"),
						new FieldListItemMetadata(1, "History")
					}
				},
			};

			// The SRVRECTYPE and the three SOP type lists begin with a 0 item that has an empty
			// label, so a stored 0 maps to a blank label. The final DocumentStatus list decodes
			// the 0 and 1 literals added by the two view selects. Each field gets its own
			// ListItems instance, even where the item lists are identical.
			return new FieldMetadataResponse
			{
				Fields = fields
			};
		}

		/// <summary>
		/// Finds the earliest and latest ENTDTE across the work and history tables. It returns the
		/// month restrictions that SplitRestrictionHelper.GetMonthRestrictions builds for that span
		/// on the srvRmaLine view, or null when no span can be formed.
		/// </summary>
		public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
		{
			// The two lookups run one after the other on the same connection. The table names here
			// must match the from clauses of the two view selects, or the computed span would not
			// cover the rows the view returns.
			var workStartEnd = await QueryHelper.GetStartEndDates(db, "SVC05200", "ENTDTE");
			var historyStartEnd = await QueryHelper.GetStartEndDates(db, "SVC35200", "ENTDTE");

			// The ?. operators pass null for a bound when a lookup returned no tuple, instead of
			// throwing. DateRangeHelper then merges the two start dates and the two end dates into
			// one span.
			var startDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, historyStartEnd?.Item1);
			var endDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, historyStartEnd?.Item2);

			// If either merged bound has no value, no month split is built and the method returns
			// null rather than a list, so callers must check for null before iterating.
			if (!startDate.HasValue || !endDate.HasValue)
			{
				return null;
			}

			// ENTDTE is listed in both inner selects, so it exists on the combined view.
			// "srvRmaLine" must match the name given in GetTables for the restriction to apply to
			// that view.
			return SplitRestrictionHelper.GetMonthRestrictions(startDate.Value, endDate.Value, "ENTDTE", "srvRmaLine");
		}
	}
}
