/*
 * Supplies the action definitions and field metadata for adding, updating and annotating general
 * ledger account records. The add and update definitions both name the same
 * taUpdateCreateAccountRcd action. Update differs only in supplying UpdateIfExists as a constant
 * true instead of leaving it to the caller. The note definition is a script built by ModuleHelper
 * from table GL00100, using ACTINDX as the key column to find the NOTEINDX value. Every Get method
 * builds new objects on each call, so no state is shared between callers, and each field list is
 * meant to pair with the definition of the same action.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using System.Collections.Generic;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Financial;

/// <summary>
/// Shared metadata and definitions for account composite actions.
/// </summary>
internal static class AccountCompositeDefinitions {

	/// <summary>
	/// taUpdateCreateAccountRcd.
	/// </summary>
	public static ActionDefinition GetAddActionDefinition() => new("taUpdateCreateAccountRcd");

	/// <summary>
	/// taUpdateCreateAccountRcd with UpdateIfExists defaulted to true.
	/// </summary>
	public static ActionDefinition GetUpdateActionDefinition() => new("taUpdateCreateAccountRcd") {
		DefaultValues = [
			new ActionDefinitionDefaultValue("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, [true]),
		],
	};

	/// <summary>
	/// Inline script definition for account note attach/append.
	/// Resolves NOTEINDX from the supplied ACTINDX.
	/// </summary>
	public static ActionDefinition GetNoteActionDefinition() => new() {
		Script = ModuleHelper.GetNoteActionScript("GL00100", ["ACTINDX"], "NOTEINDX"),
		Type = ActionDefinition.ActionType.Script,
	};

	/// <summary>
	/// Field definitions for account add.
	/// </summary>
	public static FieldMetadataResponse GetAddActionFields() {
		// The first five fields pass true as a fourth constructor argument, which the update list
		// below drops. In the list fields, the integer is the stored value and the text is its
		// label. Typical balance and posting type use 0 and 1, while the four posting-level fields
		// start at 1, so 1 means Detail and 2 means Summary. UpdateIfExists appears here so that a
		// caller of the add action can choose whether an existing account is updated.
		var fields = new List<FieldMetadata> {
			new("ACTNUMST",       "Account number",                        FieldType.Text,     true),
			new("ACTDESCR",       "Description",                           FieldType.Text,     true),
			new("CATEGORY",       "Category",                              FieldType.Text,     true),
			new("TPCLBLNC",      "Typical balance",                       FieldType.List,     true) {
				ListItems = new List<FieldListItemMetadata> {
					new(0, "Debit"),
					new(1, "Credit"),
				},
			},
			new("PSTNGTYP",      "Posting type",                          FieldType.List,     true) {
				ListItems = new List<FieldListItemMetadata> {
					new(0, "Balance sheet"),
					new(1, "Profit and loss"),
				},
			},
			new("ACTALIAS",      "Alias"),
			new("ACTIVE",        "Active",                                FieldType.Boolean),
			new("PostSlsIn",     "Posting level (sales)",                 FieldType.List) {
				ListItems = new List<FieldListItemMetadata> {
					new(1, "Detail"),
					new(2, "Summary"),
				},
			},
			new("PostIvIn",      "Posting level (inventory control)",     FieldType.List) {
				ListItems = new List<FieldListItemMetadata> {
					new(1, "Detail"),
					new(2, "Summary"),
				},
			},
			new("PostPurchIn",   "Posting level (purchasing)",            FieldType.List) {
				ListItems = new List<FieldListItemMetadata> {
					new(1, "Detail"),
					new(2, "Summary"),
				},
			},
			new("PostPRIn",      "Posting level (payroll)",               FieldType.List) {
				ListItems = new List<FieldListItemMetadata> {
					new(1, "Detail"),
					new(2, "Summary"),
				},
			},
			new("ACCTENTR",      "Allow account entry",                   FieldType.Boolean),
			new("USERDEF1",      "User defined 1"),
			new("USERDEF2",      "User defined 2"),
			new("USRDEFS1",      "User defined 3"),
			new("USRDEFS2",      "User defined 4"),
			new("DSPLKUPSSALES", "Include in lookup (sales)",             FieldType.Boolean),
			new("DSPLKUPSIV",    "Include in lookup (inventory control)", FieldType.Boolean),
			new("DSPLKUPSPURCH", "Include in lookup (purchasing)",        FieldType.Boolean),
			new("DSPLKUPSPR",    "Include in lookup (payroll)",           FieldType.Boolean),
			new("UpdateIfExists", "Update if exists",                     FieldType.Boolean),
		};
		// A new list is built on every call, so a caller that changes the returned fields affects
		// neither later calls nor the update list.
		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Field definitions for account update.
	/// ACTNUMST is required as the lookup key. All other fields are optional.
	/// </summary>
	public static FieldMetadataResponse GetUpdateActionFields() {
		// This list has the same fields, order and list values as the add list, but only ACTNUMST
		// is required, and it is marked through the Required property rather than the constructor
		// argument. UpdateIfExists is left out because GetUpdateActionDefinition already supplies
		// it as a constant true, so the caller cannot set it.
		var fields = new List<FieldMetadata> {
			new("ACTNUMST",       "Account number",                        FieldType.Text)    { Required = true },
			new("ACTDESCR",       "Description",                           FieldType.Text),
			new("CATEGORY",       "Category",                              FieldType.Text),
			new("TPCLBLNC",      "Typical balance",                       FieldType.List)    {
				ListItems = new List<FieldListItemMetadata> {
					new(0, "Debit"),
					new(1, "Credit"),
				},
			},
			new("PSTNGTYP",      "Posting type",                          FieldType.List)    {
				ListItems = new List<FieldListItemMetadata> {
					new(0, "Balance sheet"),
					new(1, "Profit and loss"),
				},
			},
			new("ACTALIAS",      "Alias"),
			new("ACTIVE",        "Active",                                FieldType.Boolean),
			new("PostSlsIn",     "Posting level (sales)",                 FieldType.List) {
				ListItems = new List<FieldListItemMetadata> {
					new(1, "Detail"),
					new(2, "Summary"),
				},
			},
			new("PostIvIn",      "Posting level (inventory control)",     FieldType.List) {
				ListItems = new List<FieldListItemMetadata> {
					new(1, "Detail"),
					new(2, "Summary"),
				},
			},
			new("PostPurchIn",   "Posting level (purchasing)",            FieldType.List) {
				ListItems = new List<FieldListItemMetadata> {
					new(1, "Detail"),
					new(2, "Summary"),
				},
			},
			new("PostPRIn",      "Posting level (payroll)",               FieldType.List) {
				ListItems = new List<FieldListItemMetadata> {
					new(1, "Detail"),
					new(2, "Summary"),
				},
			},
			new("ACCTENTR",      "Allow account entry",                   FieldType.Boolean),
			new("USERDEF1",      "User defined 1"),
			new("USERDEF2",      "User defined 2"),
			new("USRDEFS1",      "User defined 3"),
			new("USRDEFS2",      "User defined 4"),
			new("DSPLKUPSSALES", "Include in lookup (sales)",             FieldType.Boolean),
			new("DSPLKUPSIV",    "Include in lookup (inventory control)", FieldType.Boolean),
			new("DSPLKUPSPURCH", "Include in lookup (purchasing)",        FieldType.Boolean),
			new("DSPLKUPSPR",    "Include in lookup (payroll)",           FieldType.Boolean),
		};
		// The add and update lists are written out in full rather than shared. A change to a
		// field, such as a new list item, must therefore be made in both methods to keep the two
		// actions in step.
		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Field definitions for account note actions.
	/// Caller supplies ACTINDX; the script resolves NOTEINDX from it.
	/// </summary>
	public static FieldMetadataResponse GetNoteActionFields() => new() {
		Fields = [
			new("ACTINDX",  "Account index",             FieldType.NoteIndex) { Required = true, DecimalPlaces = 0 },
			new("Note",     "Note",                     FieldType.RichText),
			new("Append",   "Append to existing note",  FieldType.Boolean),
			new("AddDate",  "Add date and time",        FieldType.Boolean),
		],
	};
}
