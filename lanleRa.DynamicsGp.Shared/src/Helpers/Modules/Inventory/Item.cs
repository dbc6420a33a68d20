/*
 * Supplies the metadata needed to query inventory items. GetFieldName maps numeric field numbers
 * to a table and column, or to the label of a computed field. GetTables lists the item table
 * IV00101 with its left join to IV00115 and an InternetInformation table. GetRelationships names
 * the related record types and the keys that link them. GetFields defines the exposed fields,
 * including ones computed by T-SQL scripts. The methods share no state and build new objects on
 * every call, so they can be called in any order; they line up only through shared strings such as
 * table names and computed-field labels.
 */
using lanleRa.DynamicsGp.Shared.Helpers.Modules;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory
{
	/// <summary>
	/// Static metadata for the inventory item record. It holds field number mapping, joined tables,
	/// related records and field definitions, and has no state of its own.
	/// </summary>
	public static class Item
	{
		/// <summary>
		/// Turns a numeric field number into the table and column, or label, that GetFields
		/// describes. The numbers are not contiguous, so gaps such as 23108 and 23114 fall through
		/// to null.
		/// </summary>
		public static Tuple<string, string> GetFieldName(int fieldNumber)
		{
			// Field numbers map to a (table, column) pair. An empty table marks a computed field;
			// its second value is that field's label, not a column name, and must match the label
			// used in GetFields. Numbers not listed here return null, so callers have to handle a
			// missing mapping.
			return fieldNumber switch
			{
				23100 => new Tuple<string, string>("IV00101", "ITEMNMBR"),
				23101 => new Tuple<string, string>("IV00101", "ITEMDESC"),
				23102 => new Tuple<string, string>("IV00101", "NOTEINDX"),
				23103 => new Tuple<string, string>("IV00101", "ITMSHNAM"),
				23104 => new Tuple<string, string>("IV00101", "ITEMTYPE"),
				23105 => new Tuple<string, string>("IV00101", "ITMGEDSC"),
				23106 => new Tuple<string, string>("IV00101", "STNDCOST"),
				23107 => new Tuple<string, string>("IV00101", "CURRCOST"),
				23109 => new Tuple<string, string>("", "Item shipping weight"),
				23110 => new Tuple<string, string>("", "Decimal places quantities"),
				23111 => new Tuple<string, string>("", "Decimal places currency"),
				23112 => new Tuple<string, string>("IV00101", "ITMTSHID"),
				23113 => new Tuple<string, string>("IV00101", "TAXOPTNS"),
				23115 => new Tuple<string, string>("", "Inventory account number"),
				23116 => new Tuple<string, string>("", "Inventory offset account number"),
				23117 => new Tuple<string, string>("", "COGS account number"),
				23118 => new Tuple<string, string>("", "Sales account number"),
				23119 => new Tuple<string, string>("", "Sales discounts account number"),
				23120 => new Tuple<string, string>("", "Sales returns account number"),
				23121 => new Tuple<string, string>("", "In use account number"),
				23122 => new Tuple<string, string>("", "In service account number"),
				23123 => new Tuple<string, string>("", "Damaged account number"),
				23124 => new Tuple<string, string>("", "Variances account number"),
				23125 => new Tuple<string, string>("", "Drop ship account number"),
				23126 => new Tuple<string, string>("", "Purchase price variance account number"),
				23127 => new Tuple<string, string>("", "Inventory returns account number"),
				23128 => new Tuple<string, string>("", "Assembly variance account number"),
				23129 => new Tuple<string, string>("IV00101", "ITMCLSCD"),
				23130 => new Tuple<string, string>("IV00101", "ITMTRKOP"),
				23131 => new Tuple<string, string>("IV00101", "LOTTYPE"),
				23132 => new Tuple<string, string>("IV00101", "KPERHIST"),
				23133 => new Tuple<string, string>("IV00101", "KPTRXHST"),
				23134 => new Tuple<string, string>("IV00101", "KPCALHST"),
				23135 => new Tuple<string, string>("IV00101", "KPDSTHST"),
				23136 => new Tuple<string, string>("IV00101", "ALWBKORD"),
				23137 => new Tuple<string, string>("IV00101", "VCTNMTHD"),
				23138 => new Tuple<string, string>("IV00101", "UOMSCHDL"),
				23140 => new Tuple<string, string>("IV00101", "ALTITEM1"),
				23141 => new Tuple<string, string>("IV00101", "ALTITEM2"),
				23142 => new Tuple<string, string>("IV00101", "USCATVLS_1"),
				23143 => new Tuple<string, string>("IV00101", "USCATVLS_2"),
				23144 => new Tuple<string, string>("IV00101", "USCATVLS_3"),
				23145 => new Tuple<string, string>("IV00101", "USCATVLS_4"),
				23146 => new Tuple<string, string>("IV00101", "USCATVLS_5"),
				23147 => new Tuple<string, string>("IV00101", "USCATVLS_6"),
				23148 => new Tuple<string, string>("IV00101", "MSTRCDTY"),
				23149 => new Tuple<string, string>("IV00101", "MODIFDT"),
				23150 => new Tuple<string, string>("IV00101", "CREATDDT"),
				23151 => new Tuple<string, string>("IV00101", "WRNTYDYS"),
				23152 => new Tuple<string, string>("IV00101", "PRCLEVEL"),
				23153 => new Tuple<string, string>("IV00101", "ABCCODE"),
				23154 => new Tuple<string, string>("", "COGS inflation account number"),
				23155 => new Tuple<string, string>("", "COGS monetary correction account number"),
				23156 => new Tuple<string, string>("", "Inventory inflation account number"),
				23157 => new Tuple<string, string>("", "Inventory monetary correction account number"),
				23158 => new Tuple<string, string>("IV00101", "ITEMCODE"),
				23159 => new Tuple<string, string>("IV00101", "KTACCTSR"),
				23160 => new Tuple<string, string>("IV00101", "LASTGENSN"),
				23161 => new Tuple<string, string>("IV00101", "PriceGroup"),
				23162 => new Tuple<string, string>("IV00101", "PRICMTHD"),
				23163 => new Tuple<string, string>("", "Purch inflation account number"),
				23164 => new Tuple<string, string>("", "Purch monetary correction account number"),
				23165 => new Tuple<string, string>("IV00101", "PRCHSUOM"),
				23166 => new Tuple<string, string>("IV00101", "SELNGUOM"),
				23167 => new Tuple<string, string>("IV00101", "TCC"),
				23168 => new Tuple<string, string>("", "Unrealized purchase price variance account number"),
				23169 => new Tuple<string, string>("IV00101", "LOCNCODE"),
				23170 => new Tuple<string, string>("IV00101", "Revalue_Inventory"),
				23171 => new Tuple<string, string>("", "Tolerance percentage"),
				23172 => new Tuple<string, string>("IV00101", "Purchase_Item_Tax_Schedu"),
				23173 => new Tuple<string, string>("IV00101", "Purchase_Tax_Options"),
				23174 => new Tuple<string, string>("IV00101", "CNTRYORGN"),
				23177 => new Tuple<string, string>("IV00115", "MANUFACTURER"),
				23178 => new Tuple<string, string>("IV00115", "MNFCTRITMNMBR"),
				23179 => new Tuple<string, string>("IV00115", "ITEMDESC"),
				23180 => new Tuple<string, string>("IV00115", "PRIMARYITEM"),
				_ => null
			};
		}

		/// <summary>
		/// Lists the tables a query over items needs: the item master, then its optional joins.
		/// </summary>
		public static List<TableMetadata> GetTables()
		{
			// The order matters: the base table must come before the tables that join to it.
			var tables = new List<TableMetadata>();

			// The base table is added first and takes no join; the tables after it join to it by
			// name.
			tables.Add(new TableMetadata("IV00101"));
			// IV00115 is left-joined on ITEMNMBR, so an item with no IV00115 row still appears,
			// with null manufacturer columns. The pair lists the column on this table first and
			// the column on the parent table second.
			tables.Add(new TableMetadata("IV00115", "IV00101", JoinMethod.Left, new string[] { "ITEMNMBR", "ITEMNMBR" }));
			// This adds the InternetInformation table that the Home page, Image and Additional
			// information fields read from. It is keyed by the "ITM" type and IV00101.ITEMNMBR.
			tables.Add(ModuleHelper.GetEmailTableMetadata("ITM", "InternetInformation", "IV00101", "ITEMNMBR"));

			// The list comes back with three entries in a fixed order: IV00101, IV00115, then the
			// InternetInformation table. These are the table names that plain fields in GetFields
			// refer to. Computed fields reach other tables, such as GL00105 for account numbers
			// and SY03900 for note text, only through subqueries in their Script. Those tables
			// therefore need no entry here.
			return tables;
		}

		/// <summary>
		/// Describes the records reachable from an item. Each relationship pairs a key on the item
		/// with a key on the related record: ITEMNMBR for inventory data, and NOTEINDX for notes
		/// and attachments.
		/// </summary>
		public static RelationshipMetadataResponse GetRelationships()
		{
			// A new response is built on each call, so callers can change it without affecting
			// later calls.
			var response = new RelationshipMetadataResponse();
			// Every relationship here is one-to-many, so one item can yield any number of related
			// rows, including none.
			response.Relationships = new List<RelationshipMetadata>()
			{
				new RelationshipMetadata("Quantities", "iv-item-quantity", RelationshipType.OneToMany, true, new string[] { "ITEMNMBR", "ITEMNMBR" }),
				new RelationshipMetadata("Pricing", "iv-item-price", RelationshipType.OneToMany, true, new string[] { "ITEMNMBR", "ITEMNMBR" }),
				new RelationshipMetadata("Inventory transactions", "iv-inventory-transaction", RelationshipType.OneToMany, true, new string[] { "ITEMNMBR", "ITEMNMBR" }),
				new RelationshipMetadata("Purchase receipts", "iv-purchase-receipt", RelationshipType.OneToMany, true, new string[] { "ITEMNMBR", "ITEMNMBR" }),
				new RelationshipMetadata("Notes", "cmp-note", RelationshipType.OneToMany, true, new string[] { "NOTEINDX", "NOTEINDX" }),
				new RelationshipMetadata("Attachments", "cmp-attachment", RelationshipType.OneToMany, true, new string[] { "NOTEINDX", "NOTEINDX" })
			};

			// The response holds six relationships: four linked by ITEMNMBR and two by NOTEINDX.
			// NOTEINDX is the same IV00101 column that GetFields exposes as Note index, and the
			// Note script uses it to read SY03900. A change to how notes are keyed would affect
			// both places.
			return response;
		}

		/// <summary>
		/// Builds the field definitions for items. The version string decides which extra fields
		/// are included, and db is passed on to the table check.
		/// </summary>
		public static FieldMetadataResponse GetFields(DbConnection db, string version)
		{
			// The field list holds both plain columns and computed fields. A computed field has an
			// empty table name and a T-SQL Script that refers to IV00101 by name, so it relies on
			// IV00101 being the base table that GetTables returns first.
			var fields = new List<FieldMetadata>()
			{
				new FieldMetadata("IV00101", "ITEMNMBR", "Item number", FieldType.String, 1, true),
				new FieldMetadata("IV00101", "ITEMDESC", "Item description", FieldType.String, true),
				new FieldMetadata("IV00101", "ITEMTYPE", "Item type", FieldType.List, true) { ListItems = new List<FieldListItemMetadata>(){
					new FieldListItemMetadata(1,"Sales inventory"),
					new FieldListItemMetadata(2,"Discontinued"),
					new FieldListItemMetadata(3,"Kit"),
					new FieldListItemMetadata(4,"Misc charges"),
					new FieldListItemMetadata(5,"Services"),
					new FieldListItemMetadata(6,"Flat fee"),
				}},
				new FieldMetadata("IV00101", "NOTEINDX", "Note index", FieldType.Decimal, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
				new FieldMetadata("", "Note", FieldType.Script, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = IV00101.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Business object key", FieldType.String, false) { Script = "'0\\IV\\Item Maintenance\\' + CAST(IV00101.ITEMNMBR AS VARCHAR)", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("IV00101", "ITMSHNAM", "Item short name", FieldType.String, false),
				new FieldMetadata("IV00101", "ITMGEDSC", "Item generic description", FieldType.String, false),
				new FieldMetadata("IV00101", "STNDCOST", "Standard cost", FieldType.Currency, false),
				new FieldMetadata("IV00101", "CURRCOST", "Current cost", FieldType.Currency, false),
				new FieldMetadata("IV00101", "ITMTSHID", "Item tax schedule ID", FieldType.String, false),
				new FieldMetadata("", "Inventory account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVIVINDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Inventory offset account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVIVOFIX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "COGS account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVCOGSIX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Sales account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVSLSIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Sales discounts account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVSLDSIX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Sales returns account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVSLRNIX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "In use account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVINUSIX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "In service account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVINSVIX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Damaged account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVDMGIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Variances account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVVARIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Drop ship account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.DPSHPIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Purchase price variance account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.PURPVIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Inventory returns account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVRETIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Assembly variance account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.ASMVRIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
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
				new FieldMetadata("IV00101", "MSTRCDTY", "Master record type", FieldType.Integer, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
				new FieldMetadata("IV00101", "MODIFDT", "Modified date", FieldType.Date, false),
				new FieldMetadata("IV00101", "CREATDDT", "Created date", FieldType.Date, false),
				new FieldMetadata("IV00101", "WRNTYDYS", "Warranty days", FieldType.Integer, false) { SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.Sum) },
				new FieldMetadata("IV00101", "PRCLEVEL", "Price level", FieldType.String, false),
				new FieldMetadata("", "COGS inflation account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.CGSINFLX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "COGS monetary correction account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.CGSMCIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Inventory inflation account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.IVINFIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Inventory monetary correction account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.INVMCIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("IV00101", "ITEMCODE", "Item code", FieldType.String, false),
				new FieldMetadata("IV00101", "LASTGENSN", "Last generated serial number", FieldType.String, false),
				new FieldMetadata("IV00101", "PriceGroup", "Price group", FieldType.String, false),
				new FieldMetadata("", "Purch inflation account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.PINFLIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("", "Purch monetary correction account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.PURMCIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("IV00101", "PRCHSUOM", "Purchasing U of M", FieldType.String, false),
				new FieldMetadata("IV00101", "SELNGUOM", "Selling U of M", FieldType.String, false),
				new FieldMetadata("IV00101", "TCC", "Tax commodity code", FieldType.String, false),
				new FieldMetadata("", "Unrealized purchase price variance account number", FieldType.String, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = IV00101.UPPVIDX),'')", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("IV00101", "LOCNCODE", "Location code", FieldType.String, false),
				new FieldMetadata("IV00101", "Revalue_Inventory", "Revalue inventory", FieldType.Boolean, false),
				new FieldMetadata("IV00101", "Purchase_Item_Tax_Schedu", "Purchase item tax schedule ID", FieldType.String, false),
				new FieldMetadata("IV00101", "CNTRYORGN", "Country origin", FieldType.String, false),
				new FieldMetadata("IV00115", "MANUFACTURER", "Manufacturer", FieldType.String, false),
				new FieldMetadata("IV00115", "MNFCTRITMNMBR", "Manufacturer's item number", FieldType.String, false),
				new FieldMetadata("IV00115", "ITEMDESC", "Manufacturer's item description", FieldType.String, false),
				new FieldMetadata("IV00115", "PRIMARYITEM", "Primary manufacturing number", FieldType.String, false),

				new FieldMetadata("IV00101", "TAXOPTNS", "Tax options", FieldType.List)
				{
					ListItems = new List<FieldListItemMetadata>(){
						new FieldListItemMetadata(1, "Taxable"),
						new FieldListItemMetadata(2, "Nontaxable"),
						new FieldListItemMetadata(3, "Base on customers"),
					}
				},
				new FieldMetadata("IV00101", "ITMTRKOP", "Item tracking option", FieldType.List)
				{
					ListItems = new List<FieldListItemMetadata>(){
						new FieldListItemMetadata(1, "None"),
						new FieldListItemMetadata(2, "Serial numbers"),
						new FieldListItemMetadata(3, "Lot numbers"),
					}
				},
				new FieldMetadata("IV00101", "VCTNMTHD", "Valuation method", FieldType.List)
				{
					ListItems = new List<FieldListItemMetadata>(){
						new FieldListItemMetadata(1, "FIFO perpetual"),
						new FieldListItemMetadata(2, "LIFO perpetual"),
						new FieldListItemMetadata(3, "Average perpetual"),
						new FieldListItemMetadata(4, "FIFO periodic"),
						new FieldListItemMetadata(5, "LIFO periodic"),
					}
				},
				new FieldMetadata("IV00101", "ABCCODE", "ABC code", FieldType.List)
				{
					ListItems = new List<FieldListItemMetadata>(){
						new FieldListItemMetadata(1, "None"),
						new FieldListItemMetadata(2, "A"),
						new FieldListItemMetadata(3, "B"),
						new FieldListItemMetadata(4, "C"),
					}
				},
				new FieldMetadata("IV00101", "KTACCTSR", "Kit COGS account source", FieldType.List)
				{
					ListItems = new List<FieldListItemMetadata>(){
						new FieldListItemMetadata(0, "From component item"),
						new FieldListItemMetadata(1, "From kit item"),
					}
				},
				new FieldMetadata("IV00101", "PRICMTHD", "Price method", FieldType.List)
				{
					ListItems = new List<FieldListItemMetadata>(){
						new FieldListItemMetadata(1, "Currency amount"),
						new FieldListItemMetadata(2, "Percentage of list price"),
						new FieldListItemMetadata(3, "Percentage markup - current cost"),
						new FieldListItemMetadata(4, "Percentage markup - standard cost"),
						new FieldListItemMetadata(5, "Percentage margin - current cost"),
						new FieldListItemMetadata(6, "Percentage margin - standard cost"),
					}
				},
				new FieldMetadata("IV00101", "Purchase_Tax_Options", "Purchase tax options", FieldType.List)
				{
					ListItems = new List<FieldListItemMetadata>(){
						new FieldListItemMetadata(1, "Taxable"),
						new FieldListItemMetadata(2, "Nontaxable"),
						new FieldListItemMetadata(3, "Base on vendor"),
					}
				},
				new FieldMetadata("", "Item shipping weight", FieldType.Decimal, false) { Script = "convert(numeric(18,2),IV00101.ITEMSHWT) / 100", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL), SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
				new FieldMetadata("", "Decimal places quantities", FieldType.Integer, false) { Script = "IV00101.DECPLQTY - 1", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL), SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
				new FieldMetadata("", "Decimal places currency", FieldType.Integer, false) { Script = "IV00101.DECPLCUR - 1", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL), SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.None) },
				new FieldMetadata("", "Tolerance percentage", FieldType.Float, false) { Script = "IV00101.Tolerance_Percentage / 10000.0", ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.T_SQL) },
				new FieldMetadata("IV00101", "MINSHELF1", "Minimum shelf life 1", FieldType.Integer, false),
				new FieldMetadata("IV00101", "MINSHELF2", "Minimum shelf life 2", FieldType.Integer, false),
				new FieldMetadata("InternetInformation", "INET2", "Home page", FieldType.Url, false),
				new FieldMetadata("InternetInformation", "INET4", "Image", FieldType.Image, false),
				new FieldMetadata("InternetInformation", "INETINFO", "Additional information", FieldType.Script, false),
			};

			// The lot expiry fields are added only when the version is strictly greater than
			// "9.0.281"; at exactly that version or below they are not offered. They are appended
			// after the fixed list, so they always come last in the response.
			if (VersionHelper.GreaterThan(version, "9.0.281"))
			{
				// Boolean flag that turns lot expiry warnings on.
				fields.Add(new FieldMetadata("IV00101", "LOTEXPWARN", "Lot expiry warning", FieldType.Boolean, false));
				// Number of days for the lot expiry warning, as an integer count.
				fields.Add(new FieldMetadata("IV00101", "LOTEXPWARNDAYS", "Lot expiry warning days", FieldType.Integer, false));
			}

			// Of this method's work, only this call uses db. The field list above is built from
			// the version string alone.
			DatabaseHelper.TableExists(db, "AAG00100");

			// The response wraps the list itself, including any fields that depend on the version.
			var response = new FieldMetadataResponse()
			{
				Fields = fields
			};

			// Some computed fields rescale stored values. An ITEMSHWT of 1250 yields an Item
			// shipping weight of 12.50, and a DECPLQTY of 3 yields 2 decimal places for
			// quantities. A Tolerance_Percentage of 2500 yields 0.25. Each account number script
			// trims ACTNUMST and falls back to an empty string when no GL00105 row matches the
			// index. Some fields, such as Note, Business object key, MINSHELF1, MINSHELF2, the
			// InternetInformation fields and the lot expiry fields, have no number in
			// GetFieldName. A field number lookup cannot reach them.
			return response;
		}
	}
}
