/*
 * Describes the fixed-asset book composite actions. It names the procedure that the add action
 * uses and builds the input field lists for the add action and the note action. Every method
 * creates new objects on each call and the class keeps no state, so the methods can be called in
 * any order and callers may change what they get back. The add field list goes with the add
 * definition, and the note field list goes with the parameterless note definition.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared.Helpers;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FixedAssets;

/// <summary>
/// Static and internal, so only code in the same assembly can reach these members, much as
/// FaAssetAddAction does with the sibling asset definitions class.
/// </summary>
internal static class AssetBookCompositeDefinitions
{
	/// <summary>
	/// The add definition carries only the name string "taCreateAssetBook" and sets no default
	/// values, so nothing presets the UpdateIfExists field offered in the add list.
	/// </summary>
	public static ActionDefinition GetAddActionDefinition() => new ActionDefinition("taCreateAssetBook");

	/// <summary>
	/// Built with the parameterless constructor and with no script or type assigned, unlike the
	/// vendor-item note definition, which sets a generated script and the Script action type.
	/// </summary>
	public static ActionDefinition GetNoteActionDefinition() => new ActionDefinition();

	/// <summary>
	/// Builds 24 fields. The three key fields ASSETID, ASSETIDSUF and BOOKID come first, and eight
	/// fields pass true as the fourth constructor argument: the three keys, PLINSERVDATE,
	/// DEPRTODATE and the three depreciation lists.
	/// </summary>
	public static FieldMetadataResponse GetAddActionFields()
	{
		// Each list field gets ListItems that pair an integer code with a display label. The codes
		// start at 1 with no gaps: 16 depreciation methods, 13 averaging conventions, 2 switchover
		// choices and 7 amortization codes.
		var fields = new List<FieldMetadata>
		{
			new FieldMetadata("ASSETID", "Asset ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, true),
			new FieldMetadata("ASSETIDSUF", "Suffix", lanleRa.Microservice.Shared.Enums.FieldType.Integer, true),
			new FieldMetadata("BOOKID", "Book ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, true),
			new FieldMetadata("PLINSERVDATE", "Place in service date", lanleRa.Microservice.Shared.Enums.FieldType.Date, true),
			new FieldMetadata("DATEADDED", "Date added", lanleRa.Microservice.Shared.Enums.FieldType.Date, false),
			new FieldMetadata("DEPRTODATE", "Depreciated to date", lanleRa.Microservice.Shared.Enums.FieldType.Date, true),
			new FieldMetadata("COSTBASIS", "Cost basis", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("SALVAGEVALUE", "Salvage value", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("YTDDEPRAMT", "YTD depreciation", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("LTDDEPRAMT", "LTD depreciation", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("DEPRECIATIONMETHOD", "Depreciation method", lanleRa.Microservice.Shared.Enums.FieldType.List, true) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Straight-line orig life"), new FieldListItemMetadata(2, "Straight-line rem life"), new FieldListItemMetadata(3, "125% DB"), new FieldListItemMetadata(4, "150% DB"), new FieldListItemMetadata(5, "175% DB"), new FieldListItemMetadata(6, "200% DB"), new FieldListItemMetadata(7, "SOY Digits"), new FieldListItemMetadata(8, "Remaining life"), new FieldListItemMetadata(9, "Amortization"), new FieldListItemMetadata(10, "ACRS personal"), new FieldListItemMetadata(11, "ACRS real"), new FieldListItemMetadata(12, "ACRS real MSL"), new FieldListItemMetadata(13, "ACRS LIH"), new FieldListItemMetadata(14, "ACRS foreign real"), new FieldListItemMetadata(15, "No depreciation"), new FieldListItemMetadata(16, "Declining balance") } },
			new FieldMetadata("AVERAGINGCONV", "Averaging convention", lanleRa.Microservice.Shared.Enums.FieldType.List, true) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Half-year"), new FieldListItemMetadata(2, "Modified half-year"), new FieldListItemMetadata(3, "Mid-month (1st)"), new FieldListItemMetadata(4, "Mid-month (15th)"), new FieldListItemMetadata(5, "Mid-quarter"), new FieldListItemMetadata(6, "Next month"), new FieldListItemMetadata(7, "Full month"), new FieldListItemMetadata(8, "Next year"), new FieldListItemMetadata(9, "Full year"), new FieldListItemMetadata(10, "Full year all year"), new FieldListItemMetadata(11, "None"), new FieldListItemMetadata(12, "Next period"), new FieldListItemMetadata(13, "Full period") } },
			new FieldMetadata("SWITCHOVER", "Switchover", lanleRa.Microservice.Shared.Enums.FieldType.List, true) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "No switch"), new FieldListItemMetadata(2, "Straight-line") } },
			new FieldMetadata("ORIGINALLIFEYEARS", "Original life (years)", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false),
			new FieldMetadata("ORIGINALLIFEDAYS", "Original life (days)", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false),
			new FieldMetadata("AMORTIZATIONCODE", "Amortization code", lanleRa.Microservice.Shared.Enums.FieldType.List, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Daily"), new FieldListItemMetadata(2, "Weekly"), new FieldListItemMetadata(3, "Monthly"), new FieldListItemMetadata(4, "Quarterly"), new FieldListItemMetadata(5, "Yearly"), new FieldListItemMetadata(6, "Percentage"), new FieldListItemMetadata(7, "Rate") } },
			new FieldMetadata("AMORTIZATIONAMOUNT", "Amortizaton amount/percentage", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("Initial_Allowance_Perc", "Initial allowance percentage", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false),
			new FieldMetadata("SPECDEPRALLOW", "Special depreciation allowance", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false),
			new FieldMetadata("SPECDEPRALLOWPCT", "Special depreciation allowance percentage", lanleRa.Microservice.Shared.Enums.FieldType.Currency, false),
			new FieldMetadata("LUXAUTOIND", "Luxury automobile", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false),
			new FieldMetadata("LUXVANTRUCK", "Luxury van or truck", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false),
			new FieldMetadata("LUXELAUTO", "Luxury electric auto", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false),
			new FieldMetadata("UpdateIfExists", "Update if exists", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false)
		};

		// Wraps the new list in a new FieldMetadataResponse, and callers such as FaAssetAddAction
		// read only its Fields property.
		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Repeats the three key fields of the add list with the same names and types, then adds Note,
	/// Append and AddDate. Unlike the asset note list, it offers no note Type choice.
	/// </summary>
	public static FieldMetadataResponse GetNoteActionFields()
	{
		var fields = new List<FieldMetadata>
		{
			new FieldMetadata("ASSETID", "Asset ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, true),
			new FieldMetadata("ASSETIDSUF", "Suffix", lanleRa.Microservice.Shared.Enums.FieldType.Integer, true),
			new FieldMetadata("BOOKID", "Book ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, true),
			new FieldMetadata("Note", "Note", lanleRa.Microservice.Shared.Enums.FieldType.MultilineText, false),
			new FieldMetadata("Append", "Append to existing note", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false),
			new FieldMetadata("AddDate", "Add date and time", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false)
		};

		return new FieldMetadataResponse { Fields = fields };
	}
}
