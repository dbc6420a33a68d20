/*
 * Works out which primary-key fields an action can supply without the caller sending them, and
 * fills in their values before the action runs. GetAddedKeyFields predicts from the sent field
 * names alone whether every missing key can be derived. FillKeys then derives the actual values
 * from per-action aliases and constants in Sources, an account-number lookup, and a single-record
 * query driven by the per-entity rules in Lookups. Each database lookup opens its own connection,
 * and lookup failures are swallowed so the action still proceeds.
 */
using System.Data.Common;
using System.Globalization;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers;

internal static class ActionKeyHelper
{
	const string AccountIndexField = "ACTINDX";
	const string AccountNumberField = "ACTNUMST";

	/// <summary>
	/// Per-entity rules. Every Match field must be known before a record search runs, MatchIfSent
	/// fields narrow the search only when they have values, and AccountIndex lets ACTINDX be
	/// resolved from ACTNUMST.
	/// </summary>
	static readonly Dictionary<string, ListLookup> Lookups = new(StringComparer.OrdinalIgnoreCase)
	{
		["fa-asset"] = new() { Match = ["ASSETID"], MatchIfSent = ["ASSETIDSUF"] },
		["fa-book"] = new() { Match = ["ASSETID", "BOOKID"], MatchIfSent = ["ASSETIDSUF"] },
		["gl-account"] = new() { AccountIndex = true },
		["gl-account-transaction"] = new() { AccountIndex = true, Match = ["JRNENTRY", "ACTINDX"], MatchIfSent = ["SQNCLINE"] },
		["gl-bank-transaction"] = new() { Match = ["CHEKBKID", "CMTrxNum"], MatchIfSent = ["CMTrxType"] },
		["pm-payables-trx"] = new() { Match = ["VCHRNMBR"], MatchIfSent = ["DOCTYPE", "VENDORID"] },
		["pm-purchase-order"] = new() { Match = ["PONUMBER"] },
		["rm-sales-trx"] = new() { Match = ["SOPTYPE", "SOPNUMBE"] },
		["rm-trx"] = new() { Match = ["DOCNUMBR", "RMDTYPAL"], MatchIfSent = ["CUSTNMBR"] },
		["srv-equipment"] = new() { Match = ["SERLNMBR", "ITEMNMBR"] }
	};

	static readonly KeySource EmailMasterCustomer = new()
	{
		Aliases = { ["CUSTNMBR"] = "Master_ID" }
	};

	static readonly KeySource InventoryLine = new()
	{
		Aliases = { ["DOCNUMBR"] = "IVDOCNBR" }
	};

	static readonly KeySource TransferLine = new()
	{
		Aliases = { ["DOCNUMBR"] = "IVDOCNBR" },
		Constants = { ["IVDOCTYP"] = 3 }
	};

	static readonly KeySource SalesLine = new()
	{
		Constants = { ["CMPNTSEQ"] = 0 }
	};

	static readonly KeySource PayablesVoucher = new()
	{
		Aliases = { ["VCHRNMBR"] = "VCHNUMWK" }
	};

	/// <summary>
	/// Per-action rules. Each alias maps a key field to the sent field that carries its value, and
	/// each constant gives a key field a fixed value. Several actions share the same instances.
	/// </summary>
	static readonly Dictionary<string, KeySource> Sources = new(StringComparer.OrdinalIgnoreCase)
	{
		["rm-customer-address-email"] = EmailMasterCustomer,
		["pm-vendor-address-email"] = new() { Aliases = { ["VENDORID"] = "Master_ID" } },
		["rm-salesperson-email"] = new() { Aliases = { ["SLPRSNID"] = "Master_ID" } },
		["taCreateParentID-create"] = new() { Aliases = { ["CUSTNMBR"] = "CPRCSTNM" } },
		["taCreateParentID-update"] = new() { Aliases = { ["CUSTNMBR"] = "CPRCSTNM" } },
		["taCreateAccountCurrencies"] = new() { Aliases = { ["ACTNUMST"] = "Account_Number" } },
		["iv-inventory-transaction-add-line"] = InventoryLine,
		["taIVTransactionLineInsert"] = InventoryLine,
		["taIVTransactionLotInsert"] = InventoryLine,
		["taIVTransactionMultiBinInsert"] = InventoryLine,
		["taIVTransactionSerialInsert"] = InventoryLine,
		["iv-inventory-transfer-add-line"] = TransferLine,
		["taIVTransferLineInsert"] = TransferLine,
		["taIVTransferLotInsert"] = TransferLine,
		["taIVTransferMultiBinInsert"] = TransferLine,
		["taIVTransferSerialInsert"] = TransferLine,
		["rm-sales-line-item-add"] = SalesLine,
		["rm-sales-line-item-update"] = SalesLine,
		["taSopLineIvcInsert-create"] = SalesLine,
		["taSopLineIvcInsert-update"] = SalesLine,
		["taSopLineIvcTaxInsert"] = SalesLine,
		["pm-payables-trx-add"] = PayablesVoucher,
		["taPMTransactionInsert"] = PayablesVoucher,
		["taPMManualCheck"] = new() { Aliases = { ["VCHRNMBR"] = "PMNTNMBR" }, Constants = { ["DOCTYPE"] = 6 } },
		["taPMSchedPmnts"] = new() { Aliases = { ["VCHRNMBR"] = "ORIG_VOUCHER_NUM", ["DOCTYPE"] = "ORIG_DOC_TYPE" } },
		["taRMSchedPmnts"] = new() { Aliases = { ["DOCNUMBR"] = "ORIG_DOC_NUMBER", ["RMDTYPAL"] = "ORIG_DOC_TYPE" } },
		["taRMCashReceiptInsert"] = new() { Constants = { ["RMDTYPAL"] = 9 } },
		["taRMApply"] = new() { Aliases = { ["DOCNUMBR"] = "APTODCNM", ["RMDTYPAL"] = "APTODCTY" } }
	};

	/// <summary>
	/// Returns the key fields missing from sentFields only when all of them can be derived, and an
	/// empty list otherwise, even if some of them could be. Example: entity "rm-trx" with keys
	/// DOCNUMBR, RMDTYPAL and CUSTNMBR, action "taRMCashReceiptInsert" and only DOCNUMBR sent. The
	/// constant makes RMDTYPAL known, which satisfies Match, so the method returns RMDTYPAL and
	/// CUSTNMBR.
	/// </summary>
	public static List<FieldMetadata> GetAddedKeyFields(string action, string entity,
		List<FieldMetadata> keyFields, ICollection<string> sentFields)
	{
		var sent = new HashSet<string>(sentFields, StringComparer.OrdinalIgnoreCase);
		var added = keyFields.Where(field => !sent.Contains(field.Field)).ToList();
		if(added.Count == 0)
			return new();

		var known = new HashSet<string>(sent, StringComparer.OrdinalIgnoreCase);
		if(action is not null && Sources.TryGetValue(action, out var source))
		{
			// An alias makes its key known only when the field it reads from was actually sent.
			foreach(var alias in source.Aliases.Where(alias => sent.Contains(alias.Value)))
				known.Add(alias.Key);

			foreach(var constant in source.Constants)
				known.Add(constant.Key);
		}

		if(entity is not null && Lookups.TryGetValue(entity, out var lookup))
		{
			// This only assumes the index can be resolved. The real lookup in FillKeys may still
			// find no single account.
			if(lookup.AccountIndex && known.Contains(AccountNumberField))
				known.Add(AccountIndexField);

			// Once Match is satisfied, every key field is assumed to come from the matched record.
			// An empty Match never triggers this.
			if(lookup.Match.Length > 0 && lookup.Match.All(known.Contains))
				foreach(var field in keyFields)
					known.Add(field.Field);
		}

		return added.All(field => known.Contains(field.Field)) ? added : new();
	}

	/// <summary>
	/// Writes missing key values into values in place. Derived values collect in the working copy
	/// known and are copied back only for keys that are still blank, so values the caller sent are
	/// never overwritten.
	/// </summary>
	public static async Task FillKeys(string action, string entity, List<FieldMetadata> listFields, List<FieldMetadata> keyFields,
		Dictionary<string, object> values, ActionRequest request)
	{
		if(keyFields.Count == 0 || keyFields.All(field => HasValue(values, field.Field)))
			return;

		var known = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
		if(action is not null && Sources.TryGetValue(action, out var source))
		{
			// Aliases and constants fill only keys that are still blank, so a sent key value wins
			// over a derived one.
			foreach(var alias in source.Aliases.Where(alias => !HasValue(known, alias.Key) && HasValue(known, alias.Value)))
				known[alias.Key] = known[alias.Value];

			foreach(var constant in source.Constants.Where(constant => !HasValue(known, constant.Key)))
				known[constant.Key] = constant.Value;
		}

		if(entity is not null && Lookups.TryGetValue(entity, out var lookup))
		{
			try
			{
				// GetAccountIndex yields null when the number matches no row or more than one, and
				// ACTINDX then stays unset.
				if(lookup.AccountIndex && !HasValue(known, AccountIndexField) && HasValue(known, AccountNumberField))
				{
					var accountIndex = await GetAccountIndex(request, GetText(known[AccountNumberField]));
					if(accountIndex is not null)
						known[AccountIndexField] = accountIndex;
				}

				// The record search runs only if some key is still blank after aliases, constants
				// and the account index, and only when every Match field has a value.
				if(lookup.Match.Length > 0 && keyFields.Any(field => !HasValue(known, field.Field))
					&& lookup.Match.All(field => HasValue(known, field)))
				{
					var matchFields = lookup.Match.Concat(lookup.MatchIfSent.Where(field => HasValue(known, field)));
					var match = matchFields.ToDictionary(field => field, field => known[field]);
					var record = await FindRecord(request, entity, listFields, keyFields, match);
					if(record is not null)
					{
						// Only blank keys are taken from the found record. Fields the query did
						// not return are skipped.
						foreach(var field in keyFields.Where(field => !HasValue(known, field.Field) && record.ContainsKey(field.Field)))
							known[field.Field] = record[field.Field];
					}
				}
			}
			catch
			{
				// Missing key filling should not turn a runtime action into a preparation failure.
			}
		}

		foreach(var field in keyFields.Where(field => !HasValue(values, field.Field) && HasValue(known, field.Field)))
			values[field.Field] = known[field.Field];
	}

	/// <summary>
	/// Selects the key fields with an equality restriction for each match field. Returns null if a
	/// match field is absent from listFields or has a non-blank Script, or if no SQL is produced.
	/// </summary>
	static async Task<Dictionary<string, object>> FindRecord(ActionRequest request, string entity,
		List<FieldMetadata> listFields, List<FieldMetadata> keyFields, Dictionary<string, object> match)
	{
		var query = new QueryModel { MaxRecords = 10 };
		foreach(var field in keyFields)
			query.Fields.Add(new() { TableName = field.TableName, Name = field.Field, Alias = field.Field, Type = GetFieldType(field) });

		foreach(var (name, value) in match)
		{
			var field = listFields.FirstOrDefault(item => string.Equals(item.Field, name, StringComparison.OrdinalIgnoreCase));
			if(field is null || !string.IsNullOrWhiteSpace(field.Script))
				return null;

			query.Restrictions.Add(new()
			{
				Conjunctive = RestrictionConjunctive.And,
				Field = new() { TableName = field.TableName, Name = field.Field, Type = GetFieldType(field) },
				Type = RestrictionType.Equals,
				Value = new(GetText(value))
			});
		}

		var queryRequest = new QueryRequest { Entity = entity, Company = request.Company, Service = request.Service, Credentials = request.Credentials, Query = query };
		await using var db = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);
		var sql = QueryHelper.GetSqlScript(db, queryRequest);
		if(string.IsNullOrWhiteSpace(sql))
			return null;

		// The row types are keyed by alias, which was set to the field name so that the row keys
		// line up with keyFields.
		var fieldTypes = query.Fields.ToDictionary(field => field.Alias, field => field.Type);
		var rows = new List<Dictionary<string, object>>();
		await foreach(var row in QueryHelper.GetData(db, sql, fieldTypes))
			rows.Add(row);

		// Rows are grouped by their joined key text, so duplicate rows for one record count once.
		// For example, "A|1" and "A|1" form one group and the first row is returned, while "A|1"
		// and "B|1" make the result ambiguous and null.
		var records = rows.GroupBy(row => string.Join("|", keyFields.Select(
			field => row.TryGetValue(field.Field, out var value) ? GetText(value) : ""))).ToList();
		return records.Count == 1 ? records[0].First() : null;
	}

	/// <summary>
	/// Opens its own connection and reads at most two rows. A second row signals that the account
	/// number is ambiguous.
	/// </summary>
	static async Task<object> GetAccountIndex(ActionRequest request, string accountNumber)
	{
		await using var db = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);
		await db.OpenAsync();

		await using var command = db.CreateCommand();
		command.CommandText = "select top 2 ACTINDX from GL00105 where ACTNUMST = @ACTNUMST";
		var parameter = command.CreateParameter();
		parameter.ParameterName = AccountNumberField;
		parameter.Value = accountNumber;
		command.Parameters.Add(parameter);

		await using var reader = await command.ExecuteReaderAsync();
		if(!await reader.ReadAsync())
			return null;

		var accountIndex = reader.GetValue(0);
		// The index is returned only when exactly one row matched.
		return await reader.ReadAsync() ? null : accountIndex;
	}

	static FieldType GetFieldType(FieldMetadata field)
	{
		// A type name that does not parse as a FieldType falls back to Text.
		return Enum.TryParse<FieldType>(field.Type, out var type) ? type : FieldType.Text;
	}

	/// <summary>
	/// Case-insensitive linear scan over the dictionary. A missing key yields the default pair with
	/// a null value, which counts as no value. Whitespace-only text also counts as no value because
	/// GetText trims it.
	/// </summary>
	static bool HasValue(Dictionary<string, object> values, string field)
	{
		return !string.IsNullOrEmpty(GetText(values.FirstOrDefault(value => string.Equals(value.Key, field,
			StringComparison.OrdinalIgnoreCase)).Value));
	}

	static string GetText(object value)
	{
		// Invariant culture keeps numbers and dates formatted the same way for blank checks, query
		// values and grouping keys.
		return Convert.ToString(value, CultureInfo.InvariantCulture)?.Trim();
	}

	/// <summary>
	/// Rules for one action. Both dictionaries compare keys case-insensitively, like the field
	/// lookups elsewhere in the helper.
	/// </summary>
	sealed class KeySource
	{
		public Dictionary<string, string> Aliases { get; init; } = new(StringComparer.OrdinalIgnoreCase);
		public Dictionary<string, object> Constants { get; init; } = new(StringComparer.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Record-search rules for one entity. The array defaults are empty, so an entry that only sets
	/// AccountIndex never triggers a search.
	/// </summary>
	sealed class ListLookup
	{
		public string[] Match { get; init; } = [];
		public string[] MatchIfSent { get; init; } = [];
		public bool AccountIndex { get; init; }
	}
}
