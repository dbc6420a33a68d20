/*
 * Describes the one prospect table, SOP00200, to a metadata consumer. GetFieldName maps a numeric
 * field number to a pair of column name and table name. GetTables lists the single table, and
 * GetFields returns display metadata for its columns plus one computed Note column. The methods
 * share no state, and each call builds new objects. Every column name that GetFieldName can return
 * also appears in GetFields, so a number can be turned into a column and then matched to its
 * metadata.
 */
using System;
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;

public static class Prospect
{
	/// <summary>
	/// Returns the column name as Item1 and the table name as Item2; for example, 24906 yields
	/// ("CITY", "SOP00200"). Any number not listed, including zero or a negative value, falls to
	/// the default and returns null, so a caller must check for null before reading the items. The
	/// cases are not in numeric order, which does not change how the switch matches.
	/// </summary>
	public static Tuple<string, string> GetFieldName(int fieldNumber)
	{
		switch (fieldNumber)
		{
			case 24900: return new Tuple<string, string>("PROSPID", "SOP00200");
			case 24901: return new Tuple<string, string>("CUSTNAME", "SOP00200");
			case 24903: return new Tuple<string, string>("ADDRESS1", "SOP00200");
			case 24904: return new Tuple<string, string>("ADDRESS2", "SOP00200");
			case 24906: return new Tuple<string, string>("CITY", "SOP00200");
			case 24907: return new Tuple<string, string>("STATE", "SOP00200");
			case 24908: return new Tuple<string, string>("ZIP", "SOP00200");
			case 24911: return new Tuple<string, string>("PHONE1", "SOP00200");
			case 24902: return new Tuple<string, string>("CNTCPRSN", "SOP00200");
			case 24905: return new Tuple<string, string>("ADDRESS3", "SOP00200");
			case 24909: return new Tuple<string, string>("COUNTRY", "SOP00200");
			case 24910: return new Tuple<string, string>("CUSTCLAS", "SOP00200");
			case 24912: return new Tuple<string, string>("PHONE2", "SOP00200");
			case 24913: return new Tuple<string, string>("PRCLEVEL", "SOP00200");
			case 24914: return new Tuple<string, string>("FAX", "SOP00200");
			case 24915: return new Tuple<string, string>("SHIPMTHD", "SOP00200");
			case 24916: return new Tuple<string, string>("TAXSCHID", "SOP00200");
			case 24917: return new Tuple<string, string>("USERDEF1", "SOP00200");
			case 24918: return new Tuple<string, string>("USERDEF2", "SOP00200");
			case 24919: return new Tuple<string, string>("USER2ENT", "SOP00200");
			case 24920: return new Tuple<string, string>("CREATDDT", "SOP00200");
			case 24921: return new Tuple<string, string>("MODIFDT", "SOP00200");
			case 24922: return new Tuple<string, string>("NOTEINDX", "SOP00200");
			case 24894: return new Tuple<string, string>("PHONE3", "SOP00200");
			default: return null;
		}
	}

	/// <summary>
	/// Builds a new one-entry list on each call; SOP00200 is the only table that the Note script in
	/// GetFields refers to.
	/// </summary>
	public static List<TableMetadata> GetTables()
	{
		var tables = new List<TableMetadata>
		{
			new TableMetadata("SOP00200"),
		};
		return tables;
	}

	/// <summary>
	/// The first eight columns pass true as their last argument and the rest pass false; PROSPID
	/// alone also passes 1 before that flag. NOTEINDX is numeric with zero decimal places, and its
	/// summary method is the name string of SummaryMethod.None rather than the enum value.
	/// </summary>
	public static FieldMetadataResponse GetFields()
	{
		// The Note entry has an empty table name and gets its value from SQL: it takes TXTFIELD
		// from SY03900 for the row's NOTEINDX, "top 1" limits the match to one row, and isnull
		// turns no match into an empty string. The script names SOP00200.NOTEINDX directly, so it
		// relies on SOP00200 being present in the query under that name.
		var fields = new List<FieldMetadata>
		{
			new FieldMetadata("SOP00200", "PROSPID", "Prospect ID", FieldType.String, 1, true),
			new FieldMetadata("SOP00200", "CUSTNAME", "Customer name", FieldType.String, true),
			new FieldMetadata("SOP00200", "ADDRESS1", "Address 1", FieldType.String, true),
			new FieldMetadata("SOP00200", "ADDRESS2", "Address 2", FieldType.String, true),
			new FieldMetadata("SOP00200", "CITY", "City", FieldType.String, true),
			new FieldMetadata("SOP00200", "STATE", "State", FieldType.String, true),
			new FieldMetadata("SOP00200", "ZIP", "Zip", FieldType.String, true),
			new FieldMetadata("SOP00200", "PHONE1", "Phone 1", FieldType.Phone, true),
			new FieldMetadata("SOP00200", "CNTCPRSN", "Contact person", FieldType.String, false),
			new FieldMetadata("SOP00200", "ADDRESS3", "Address 3", FieldType.String, false),
			new FieldMetadata("SOP00200", "COUNTRY", "Country", FieldType.String, false),
			new FieldMetadata("SOP00200", "CUSTCLAS", "Customer class", FieldType.String, false),
			new FieldMetadata("SOP00200", "PHONE2", "Phone 2", FieldType.Phone, false),
			new FieldMetadata("SOP00200", "PRCLEVEL", "Price level", FieldType.String, false),
			new FieldMetadata("SOP00200", "FAX", "Fax", FieldType.String, false),
			new FieldMetadata("SOP00200", "SHIPMTHD", "Shipping method", FieldType.String, false),
			new FieldMetadata("SOP00200", "TAXSCHID", "Tax schedule ID", FieldType.String, false),
			new FieldMetadata("SOP00200", "USERDEF1", "User defined 1", FieldType.String, false),
			new FieldMetadata("SOP00200", "USERDEF2", "User defined 2", FieldType.String, false),
			new FieldMetadata("SOP00200", "USER2ENT", "User to enter", FieldType.String, false),
			new FieldMetadata("SOP00200", "CREATDDT", "Created date", FieldType.Date, false),
			new FieldMetadata("SOP00200", "MODIFDT", "Modified date", FieldType.Date, false),
			new FieldMetadata("SOP00200", "NOTEINDX", "Note index", FieldType.Numeric, false)
			{
				DecimalPlaces = 0,
				SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None)
			},
			new FieldMetadata("", "Note", FieldType.Memo, false)
			{
				Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = SOP00200.NOTEINDX),'')",
				ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
			},
			new FieldMetadata("SOP00200", "PHONE3", "Phone 3", FieldType.Phone, false),
		};
		// Keeps the list order, so PHONE3 comes last, after the computed Note column.
		var response = new FieldMetadataResponse
		{
			Fields = fields
		};
		return response;
	}
}
