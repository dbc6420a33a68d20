/*
 * Describes Dynamics GP item price records for a gateway package, returning the tables to join,
 * the fields it can select and the forms it can update. GetTables roots every query on IV00108 and
 * joins item, currency and price level option rows to it. GetFields pairs raw columns with two
 * SQL-scripted outputs, Price and Percent, which read columns from those joined tables. GetForms
 * offers one update form for each of those two outputs. Every call builds new lists, so callers
 * may change what they get back.
 */
using System.Text;

using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory;

public static class ItemPrice
{
	/// <summary>
	/// Gets a list of the tables used by the gateway package for selecting fields
	/// </summary>
	public static List<TableMetadata> GetTables()
	{
		var tables = new List<TableMetadata>();

		tables.Add(new TableMetadata("IV00108"));
		// An inner join on item number, so price rows whose item has no IV00101 row are dropped
		// from results.
		tables.Add(new TableMetadata("IV00101", "IV00108", JoinMethod.Inner, "ITEMNMBR", "ITEMNMBR"));
		// Matches on both item and currency, and as an inner join it drops price rows with no
		// IV00105 row for that pair; the Price script reads LISTPRCE from here for method 2.
		tables.Add(new TableMetadata("IV00105", "IV00108", JoinMethod.Inner, "ITEMNMBR", "ITEMNMBR", "CURNCYID", "CURNCYID"));
		// A left join on all four keys keeps price rows that have no IV00107 row, so the rounding
		// and selling option fields come back null for them.
		tables.Add(new TableMetadata("IV00107", "IV00108", JoinMethod.Left, "ITEMNMBR", "ITEMNMBR", "CURNCYID", "CURNCYID", "PRCLEVEL", "PRCLEVEL", "UOFM", "UOFM"));

		return tables;
	}

	/// <summary>
	/// Gets a list of fields the gateway package can transform from the source
	/// </summary>
	public static FieldMetadataResponse GetFields()
	{
		// Script fields reference tables by name (IV00101, IV00105, IV00108), so those tables must
		// stay joined in GetTables under the same names.
		var fields = new List<FieldMetadata>()
		{
			// primary key fields
			new("IV00108", "ITEMNMBR", "Item number", FieldType.String, 1, true),
			new("IV00108", "CURNCYID", "Currency ID", FieldType.String, 2, true),
			new("IV00108", "PRCLEVEL", "Price level", FieldType.String, 3, true),
			new("IV00108", "UOFM", "Unit of measure", FieldType.String, 4, true),
			new("IV00108", "FROMQTY", "Start quantity", FieldType.Numeric, true),
			new("IV00108", "TOQTY", "End quantity", FieldType.Numeric, 5, true),

			// output fields
			new(string.Empty, "Percent", FieldType.Transform, false)
			{
				DefaultField = true,
				Script = "CASE WHEN IV00101.PRICMTHD = 1 THEN 0 ELSE IV00108.UOMPRICE END",
				ScriptLanguage = ScriptLanguage.Sql.ToString()
			},
			new(string.Empty, "Price", FieldType.Decimal, false)
			{
				DefaultField = true,
				Script = GetPriceScript(),
				ScriptLanguage = ScriptLanguage.Sql.ToString()
			},
			new("IV00108", "QTYBSUOM", "Quantity in base unit of measure", FieldType.Numeric, false),

			// additional fields
			new("IV00101", "ITEMDESC", "Item description", FieldType.String, true),
			new("IV00101", "ITEMTYPE", "Item type", FieldType.List, true)
			{
				ListItems = new()
				{
					new(1, "Sales inventory"),
					new(2, "Discontinued"),
					new(3, "Kit"),
					new(4, "Misc charges"),
					new(5, "Services"),
					new(6, "Flat fee")
				}
			},
			new("IV00101", "ITMSHNAM", "Item short name", FieldType.String, false),
			new("IV00101", "ITMGEDSC", "Item generic description", FieldType.String, false),
			new("IV00101", "STNDCOST", "Standard cost", FieldType.Decimal, false),
			new("IV00101", "CURRCOST", "Current cost", FieldType.Decimal, false),
			new("IV00101", "PRICMTHD", "Price method", FieldType.List, false)
			{
				ListItems = new()
				{
					new(1, "Currency amount"),
					new(2, "Percentage of list price"),
					new(3, "Percentage markup - current cost"),
					new(4, "Percentage markup - standard cost"),
					new(5, "Percentage margin - current cost"),
					new(6, "Percentage margin - standard cost")
				}
			},
			new("IV00107", "RNDGAMNT", "Rounding amount", FieldType.Decimal, false),
			new("IV00107", "ROUNDHOW", "Round policy", FieldType.List, false)
			{
				ListItems = new()
				{
					new(0, ""),
					new(1, "Multiple of"),
					new(2, "Ends in")
				}
			},
			new("IV00107", "ROUNDTO", "Round option", FieldType.List, false)
			{
				ListItems = new()
				{
					new(1, "None"),
					new(2, "Up"),
					new(3, "Down"),
					new(4, "To nearest")
				}
			},
			new("IV00107", "UMSLSOPT", "Selling option", FieldType.List, false)
			{
				ListItems = new()
				{
					new(1, "Not available"),
					new(2, "Whole"),
					new(3, "Whole and fractional")
				}
			},
			new("IV00105", "LISTPRCE", "List price", FieldType.Decimal, false),
		};

		return new()
		{
			Fields = fields
		};
	}

	private static string GetPriceScript()
	{
		// Converts the stored UOMPRICE into a currency price by price method, e.g. method 3 with
		// CURRCOST 10 and UOMPRICE 25 gives 10 * 1.25 = 12.5.
		var script = new StringBuilder("case IV00101.PRICMTHD ");
		script.Append("when 1 then IV00108.UOMPRICE "); // currency amount
		script.Append("when 2 then IV00108.UOMPRICE * IV00105.LISTPRCE / 100 "); // percent of list price
		script.Append("when 3 then IV00101.CURRCOST * (1 + IV00108.UOMPRICE / 100) "); // percent markup - current cost
		script.Append("when 4 then IV00101.STNDCOST * (1 + IV00108.UOMPRICE / 100) "); // percent markup - standard cost
		// With CURRCOST 10 and UOMPRICE 20 this gives 10 / 0.8 = 12.5; at UOMPRICE 100, nullif
		// makes the divisor null, so the result is null instead of a divide-by-zero error.
		script.Append("when 5 then IV00101.CURRCOST / nullif(1 - IV00108.UOMPRICE / 100, 0) "); // percent margin - current cost
		script.Append("when 6 then IV00101.STNDCOST / nullif(1 - IV00108.UOMPRICE / 100, 0) "); // percent margin - standard cost
		// Any method outside 1 to 6, including a null PRICMTHD, yields 0.
		script.Append("else 0 end");
		return script.ToString();
	}

	/// <summary>
	/// Gets a list of forms the gateway package provides for updating in the target system
	/// </summary>
	public static List<FormMetadata> GetForms()
	{
		// Both forms share the same second and third arguments and differ only in the field they
		// update: Price here, Percent below.
		var form = new FormMetadata("Update price", "iv-item-price", "iv-item-price-update")
		{
			Parameters = [],
			Fields =
			[
				new("Price", FieldType.Decimal, "Price", true)
			]
		};

		var formPercent = new FormMetadata("Update percent", "iv-item-price", "iv-item-price-update")
		{
			Parameters = [],
			Fields = []
		};

		// Uses the Transform type, matching the Percent output field from GetFields.
		formPercent.Fields.Add(new("Percent", FieldType.Transform, "Percent", true));

		return [form, formPercent];
	}
}
