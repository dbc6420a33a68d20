/*
 * Describes a receivables apply report built from four joined sources: transactions of type 7, 8
 * or 9, the customer master RM00101, apply records, and the documents those records were applied
 * to. GetTables adds the sources in join order. It uses the three private builders to produce SQL
 * union queries that each merge a pair of tables into one derived source, with the aliases RmTrx,
 * RmApply and RmApplyDoc. GetFields exposes columns under those aliases and RM00101, so its table
 * names and column names must match what the views select. No state is shared.
 */
using System;
using System.Collections.Generic;
using System.Text;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;

public static class ReceivablesApply
{
	/// <summary>
	/// Each entry after the first names an earlier alias as its join partner, with key columns
	/// listed in pairs; for example, an apply row matches a transaction when APFRDCTY equals
	/// RMDTYPAL and APFRDCNM equals DOCNUMBR. Because every join is inner, a transaction with no
	/// apply record produces no row. The same holds for an apply record whose target is in neither
	/// RM20101 nor RM30101.
	/// </summary>
	public static List<TableMetadata> GetTables()
	{
		var tables = new List<TableMetadata>();

		// Start Transaction tables

		// Start Transaction view (combined RM20101 and RM30101)
		tables.Add(new TableMetadata(GetTransactionView(), "RmTrx"));

		// Customer master for customer info
		tables.Add(new TableMetadata("RM00101", "RmTrx", JoinMethod.Inner, new []{"CUSTNMBR", "CUSTNMBR"}));

		// Apply tables

		// Start Apply view (combined RM20201 and RM30201)
		tables.Add(new TableMetadata(
			GetApplyView(),
			"RmApply",
			"RmTrx",
			JoinMethod.Inner,
			new []{"APFRDCTY", "RMDTYPAL", "APFRDCNM", "DOCNUMBR"}));

		// Start Apply To Document view (combined RM20101 and RM30101)
		tables.Add(new TableMetadata(
			GetApplyDocView(),
			"RmApplyDoc",
			"RmApply",
			JoinMethod.Inner,
			new []{"RMDTYPAL", "APTODCTY", "DOCNUMBR", "APTODCNM"}));

		return tables;
	}

	/// <summary>
	/// Both halves select the same ten columns in the same order, which a SQL union needs, and
	/// union also drops rows that are identical across the two tables. Only rows with RMDTYPAL of
	/// 7, 8 or 9 and VOIDSTTS of 0 are kept.
	/// </summary>
	private static string GetTransactionView()
	{
		var sqlBuilder = new StringBuilder();

		// Each fragment except the last ends in a space so that the appended keywords do not run
		// together.
		sqlBuilder.Append("select CUSTNMBR, DOCDATE, GLPOSTDT, RMDTYPAL, CSHRCTYP, CHEKNMBR, DOCNUMBR, ORTRXAMT, CURTRXAM, BACHNUMB ");
		sqlBuilder.Append("from RM20101 where RMDTYPAL in (7,8,9) and VOIDSTTS = 0 ");
		sqlBuilder.Append("union ");
		sqlBuilder.Append("select CUSTNMBR, DOCDATE, GLPOSTDT, RMDTYPAL, CSHRCTYP, CHEKNMBR, DOCNUMBR, ORTRXAMT, CURTRXAM, BACHNUMB ");
		sqlBuilder.Append("from RM30101 where RMDTYPAL in (7,8,9) and VOIDSTTS = 0");

		return sqlBuilder.ToString();
	}

	/// <summary>
	/// Each apply row is joined to its target document (APTODCTY and APTODCNM against RMDTYPAL and
	/// DOCNUMBR) to take that document's CUSTNMBR. An RM20201 row finds its target only in RM20101,
	/// and an RM30201 row only in RM30101. Shared columns such as GLPOSTDT are qualified so that
	/// they take the apply table's value.
	/// </summary>
	private static string GetApplyView()
	{
		var sqlBuilder = new StringBuilder();

		sqlBuilder.Append("select RM20101.CUSTNMBR, APTODCTY, APTODCNM, APFRDCTY, APFRDCNM, APPTOAMT, ApplyToGLPostDate, APTODCDT, ");
		sqlBuilder.Append("RM20201.DISTKNAM, RM20201.WROFAMNT, RM20201.DATE1, RM20201.GLPOSTDT ");
		sqlBuilder.Append("from RM20201 inner join RM20101 ");
		sqlBuilder.Append("on RM20201.APTODCTY = RM20101.RMDTYPAL and RM20201.APTODCNM = RM20101.DOCNUMBR ");
		sqlBuilder.Append("union ");
		sqlBuilder.Append("select RM30101.CUSTNMBR, APTODCTY, APTODCNM, APFRDCTY, APFRDCNM, APPTOAMT, ApplyToGLPostDate, APTODCDT, ");
		sqlBuilder.Append("RM30201.DISTKNAM, RM30201.WROFAMNT, RM30201.DATE1, RM30201.GLPOSTDT ");
		sqlBuilder.Append("from RM30201 inner join RM30101 ");
		sqlBuilder.Append("on RM30201.APTODCTY = RM30101.RMDTYPAL and RM30201.APTODCNM = RM30101.DOCNUMBR");

		return sqlBuilder.ToString();
	}

	/// <summary>
	/// Has no type filter, unlike GetTransactionView, so the RmApplyDoc join can match any document
	/// type that APTODCTY holds.
	/// </summary>
	private static string GetApplyDocView()
	{
		var sqlBuilder = new StringBuilder();

		sqlBuilder.Append("select RMDTYPAL, DOCNUMBR, ORTRXAMT, DINVPDOF, CURTRXAM, CSPORNBR FROM RM20101 ");
		sqlBuilder.Append("union ");
		sqlBuilder.Append("select RMDTYPAL, DOCNUMBR, ORTRXAMT, DINVPDOF, CURTRXAM, CSPORNBR FROM RM30101");

		return sqlBuilder.ToString();
	}

	/// <summary>
	/// The RMDTYPAL list covers exactly the 7, 8 and 9 that the transaction view keeps, while
	/// APTODCTY lists types 1 through 6. GLPOSTDT and ORTRXAMT appear under two aliases, and the
	/// alias picks the source: the paying transaction, the apply record, or the applied-to
	/// document.
	/// </summary>
	public static FieldMetadataResponse GetFields()
	{
		var fields = new List<FieldMetadata>
		{
			// Main transaction info
			new FieldMetadata("RmTrx", "CUSTNMBR", "Customer ID", FieldType.String, true),
			new FieldMetadata("RM00101", "CUSTNAME", "Customer name", FieldType.String, true),
			new FieldMetadata("RM00101", "SHRTNAME", "Short name", FieldType.String),
			new FieldMetadata("RmTrx", "DOCDATE", "Document date", FieldType.Date, true),
			new FieldMetadata("RmTrx", "GLPOSTDT", "Posting date", FieldType.Date),
			new FieldMetadata("RmTrx", "RMDTYPAL", "Document type", FieldType.List, true)
				{
					ListItems = new()
					{
						new(7, "Credit memo"),
						new(8, "Returns"),
						new(9, "Payments")
					}
				},
			new FieldMetadata("RmTrx", "BACHNUMB", "Payment batch number", FieldType.String),
			new FieldMetadata("RmTrx", "DOCNUMBR", "Document number", FieldType.String, true),
			new FieldMetadata("RmTrx", "ORTRXAMT", "Original transaction amount", FieldType.Currency, true),
			new FieldMetadata("RmTrx", "CURTRXAM", "Current transaction amount", FieldType.Currency, true),
			new FieldMetadata("RmTrx", "CHEKNMBR", "Check number", FieldType.String),

			// Applied transaction info
			new FieldMetadata("RmApply", "APPTOAMT", "Amount applied", FieldType.Currency, true),
			new FieldMetadata("RmApply", "APTODCTY", "Applied to document type", FieldType.List, true)
				{
					ListItems = new()
					{
						new(1,  "Sales/invoices"),
						new(2,  "Scheduled payments"),
						new(3,  "Debit memos"),
						new(4,  "Finance charges"),
						new(5,  "Service/repairs"),
						new(6,  "Warranty"),
					}
				},
			new FieldMetadata("RmApply", "APTODCNM", "Applied to document number", FieldType.String, true),
			new FieldMetadata("RmApply", "APTODCDT", "Applied to document date", FieldType.Date),
			new FieldMetadata("RmApply", "ApplyToGLPostDate", "Applied to posting date", FieldType.Date),
			new FieldMetadata("RmApply", "DISTKNAM", "Discount amount", FieldType.Currency),
			new FieldMetadata("RmApply", "WROFAMNT", "Writeoff amount", FieldType.Currency),
			new FieldMetadata("RmApply", "DATE1", "Apply document date", FieldType.String),
			new FieldMetadata("RmApply", "GLPOSTDT", "Apply document posting date", FieldType.String),

			new FieldMetadata("RmApplyDoc", "ORTRXAMT", "Applied to document total", FieldType.Currency),
			new FieldMetadata("RmApplyDoc", "DINVPDOF", "Applied to date paid off", FieldType.Date),
			new FieldMetadata("RmApplyDoc", "CURTRXAM", "Applied to document unapplied amount", FieldType.Currency),
			new FieldMetadata("RmApplyDoc", "CSPORNBR", "Customer PO number", FieldType.String),
		};

		// Keeps the declared order: transaction columns, then apply columns, then applied-to
		// document columns.
		var response = new FieldMetadataResponse
		{
			Fields = fields
		};

		return response;
	}
}
