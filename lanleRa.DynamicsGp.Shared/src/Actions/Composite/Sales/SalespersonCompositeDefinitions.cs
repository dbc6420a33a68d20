/*
 * Builds the field lists and action definitions for salesperson composite actions: add, update,
 * delete, note and email. Each Get...Fields method creates a new list on every call and wraps it
 * in a FieldMetadataResponse, so one caller's changes do not reach later calls. Add and update
 * both name taCreateSalesperson. Update differs in three ways: SALSTERR is optional, there is no
 * UpdateIfExists field, and UpdateIfExists gets a constant default of true. Delete and email name
 * their own targets. The note action is instead a script built from RM00301 with SLPRSNID as its
 * key.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

internal static class SalespersonCompositeDefinitions
{
	/// <summary>
	/// Only SLPRSNID and SALSTERR are required here. Choice lists carry integer codes with labels.
	/// For example, COMAPPTO 0 is Sales and 1 is Total invoice, while COMMDEST 1 is Payroll and 2
	/// is Payables, with 0 shown as a blank entry. UpdateIfExists, last in the list, is the one
	/// field that appears only in this list.
	/// </summary>
	public static FieldMetadataResponse GetAddActionFields()
	{
		var fields = new List<FieldMetadata>
		{
			new("SLPRSNID", "Salesperson ID", FieldType.String) { Required = true },
			new("SALSTERR", "Sales territory ID", FieldType.String) { Required = true },
			new("EMPLOYID", "Employee ID", FieldType.String),
			new("VENDORID", "Vendor ID", FieldType.String),
			new("SLPRSNFN", "First name", FieldType.String),
			new("SPRSNSMN", "Middle name", FieldType.String),
			new("SPRSNSLN", "Last name", FieldType.String),
			new("ADDRESS1", "Address 1", FieldType.String),
			new("ADDRESS2", "Address 2", FieldType.String),
			new("ADDRESS3", "Address 3", FieldType.String),
			new("CITY", "City", FieldType.String),
			new("STATE", "State", FieldType.String),
			new("ZIP", "ZIP code", FieldType.String),
			new("COUNTRY", "Country", FieldType.String),
			new("PHONE1", "Phone 1", FieldType.String),
			new("PHONE2", "Phone 2", FieldType.String),
			new("PHONE3", "Phone 3", FieldType.String),
			new("FAX", "Fax number", FieldType.String),
			new("INACTIVE", "Inactive", FieldType.Boolean),
			new("COMMCODE", "Commision ID", FieldType.String),
			new("COMPRCNT", "Commission percent", FieldType.Percent),
			new("STDCPRCT", "Standard commission percent", FieldType.Percent),
			new("COMAPPTO", "Commission applied to", FieldType.Choicelist)
			{
				ListItems =
				[
					new FieldListItemMetadata(0, "Sales"),
					new FieldListItemMetadata(1, "Total invoice")
				]
			},
			new("COSTTODT", "Costs of sales (year to date)", FieldType.Decimal),
			new("CSTLSTYR", "Cost of sales (last year)", FieldType.Decimal),
			new("TTLCOMTD", "Total commissions (year to date)", FieldType.Decimal),
			new("TTLCOMLY", "Total commissions (last year)", FieldType.Decimal),
			new("COMSLTDT", "Commissioned sales (year to date)", FieldType.Decimal),
			new("COMSLLYR", "Commissioned sales (last year)", FieldType.Decimal),
			new("NCOMSLTD", "Non-commissioned sales (year to date)", FieldType.Decimal),
			new("NCOMSLYR", "Non-commissioned sales (last year)", FieldType.Decimal),
			new("KPCALHST", "Maintain history (calendar year)", FieldType.Boolean),
			new("KPERHIST", "Maintain history (fiscal year)", FieldType.Boolean),
			new("COMMDEST", "Commission destination", FieldType.Choicelist)
			{
				ListItems =
				[
					new FieldListItemMetadata(0, ""),
					new FieldListItemMetadata(1, "Payroll"),
					new FieldListItemMetadata(2, "Payables")
				]
			},
			new("UpdateIfExists", "Update if exists", FieldType.Boolean)
		};

		// A new response wraps the list on each call.
		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Matches the add list field for field, with two differences. SALSTERR is not required, and
	/// UpdateIfExists is left out because GetUpdateActionDefinition supplies it as a constant.
	/// </summary>
	public static FieldMetadataResponse GetUpdateActionFields()
	{
		var fields = new List<FieldMetadata>
		{
			new("SLPRSNID", "Salesperson ID", FieldType.String) { Required = true },
			new("SALSTERR", "Sales territory ID", FieldType.String),
			new("EMPLOYID", "Employee ID", FieldType.String),
			new("VENDORID", "Vendor ID", FieldType.String),
			new("SLPRSNFN", "First name", FieldType.String),
			new("SPRSNSMN", "Middle name", FieldType.String),
			new("SPRSNSLN", "Last name", FieldType.String),
			new("ADDRESS1", "Address 1", FieldType.String),
			new("ADDRESS2", "Address 2", FieldType.String),
			new("ADDRESS3", "Address 3", FieldType.String),
			new("CITY", "City", FieldType.String),
			new("STATE", "State", FieldType.String),
			new("ZIP", "ZIP code", FieldType.String),
			new("COUNTRY", "Country", FieldType.String),
			new("PHONE1", "Phone 1", FieldType.String),
			new("PHONE2", "Phone 2", FieldType.String),
			new("PHONE3", "Phone 3", FieldType.String),
			new("FAX", "Fax number", FieldType.String),
			new("INACTIVE", "Inactive", FieldType.Boolean),
			new("COMMCODE", "Commision ID", FieldType.String),
			new("COMPRCNT", "Commission percent", FieldType.Percent),
			new("STDCPRCT", "Standard commission percent", FieldType.Percent),
			new("COMAPPTO", "Commission applied to", FieldType.Choicelist)
			{
				ListItems =
				[
					new FieldListItemMetadata(0, "Sales"),
					new FieldListItemMetadata(1, "Total invoice")
				]
			},
			new("COSTTODT", "Costs of sales (year to date)", FieldType.Decimal),
			new("CSTLSTYR", "Cost of sales (last year)", FieldType.Decimal),
			new("TTLCOMTD", "Total commissions (year to date)", FieldType.Decimal),
			new("TTLCOMLY", "Total commissions (last year)", FieldType.Decimal),
			new("COMSLTDT", "Commissioned sales (year to date)", FieldType.Decimal),
			new("COMSLLYR", "Commissioned sales (last year)", FieldType.Decimal),
			new("NCOMSLTD", "Non-commissioned sales (year to date)", FieldType.Decimal),
			new("NCOMSLYR", "Non-commissioned sales (last year)", FieldType.Decimal),
			new("KPCALHST", "Maintain history (calendar year)", FieldType.Boolean),
			new("KPERHIST", "Maintain history (fiscal year)", FieldType.Boolean),
			new("COMMDEST", "Commission destination", FieldType.Choicelist)
			{
				ListItems =
				[
					new FieldListItemMetadata(0, ""),
					new FieldListItemMetadata(1, "Payroll"),
					new FieldListItemMetadata(2, "Payables")
				]
			}
		};

		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Delete asks only for the key field, which is required.
	/// </summary>
	public static FieldMetadataResponse GetDeleteActionFields()
	{
		var fields = new List<FieldMetadata>
		{
			new("SLPRSNID", "Salesperson ID", FieldType.String) { Required = true }
		};

		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// The key field name SLPRSNID must match the key list in GetNoteActionDefinition. The other
	/// three fields are optional.
	/// </summary>
	public static FieldMetadataResponse GetNoteActionFields()
	{
		var fields = new List<FieldMetadata>
		{
			new("SLPRSNID", "Salesperson ID", FieldType.String) { Required = true },
			new("Note", "Note", FieldType.NoteBlock),
			new("Append", "Append to existing note", FieldType.Boolean),
			new("AddDate", "Add date and time", FieldType.Boolean)
		};

		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Uses Master_ID as the salesperson key instead of SLPRSNID. Master_Type is not asked for,
	/// because GetEmailActionDefinition fixes it to SLP.
	/// </summary>
	public static FieldMetadataResponse GetEmailActionFields()
	{
		var fields = new List<FieldMetadata>
		{
			new("Master_ID", "Salesperson ID", FieldType.String) { Required = true },
			new("INET1", "Email address", FieldType.Email)
		};

		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Add sets no default values, so UpdateIfExists depends only on what the caller supplies.
	/// </summary>
	public static ActionDefinition GetAddActionDefinition() =>
		new("taCreateSalesperson");

	/// <summary>
	/// Reuses the add name and fixes UpdateIfExists to the constant true. This is why the update
	/// field list does not offer that flag.
	/// </summary>
	public static ActionDefinition GetUpdateActionDefinition() =>
		new("taCreateSalesperson")
		{
			DefaultValues = [new ActionDefinitionDefaultValue("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true)]
		};

	public static ActionDefinition GetDeleteActionDefinition() =>
		new("taDeleteSalespersonRcd");

	/// <summary>
	/// Unlike the other definitions, which are built from a name alone, this one uses the
	/// parameterless form and sets Type to Script explicitly.
	/// </summary>
	public static ActionDefinition GetNoteActionDefinition()
	{
		// This key list must name the same key field as GetNoteActionFields.
		var key = new List<string> { "SLPRSNID" };
		// The script comes from ModuleHelper.GetNoteActionScript, given RM00301, the key list and
		// NOTEINDX.
		return new ActionDefinition
		{
			Script = ModuleHelper.GetNoteActionScript("RM00301", key, "NOTEINDX"),
			Type = ActionDefinition.ActionType.Script
		};
	}

	/// <summary>
	/// The constant Master_Type SLP pairs with Master_ID from GetEmailActionFields.
	/// </summary>
	public static ActionDefinition GetEmailActionDefinition() =>
		new("taCreateInternetAddresses")
		{
			DefaultValues = [new ActionDefinitionDefaultValue("Master_Type", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, "SLP")]
		};
}
