/*
 * Describes the fixed-asset composite actions: the name the add action uses, plus the field lists
 * for adding an asset and for attaching a note to one. FaAssetAddAction returns GetAddActionFields
 * and GetAddActionDefinition directly from its GetFields and GetDefinition overrides. Every method
 * builds fresh objects and the class keeps no state, so the calls need no fixed order and callers
 * may change the returned lists without affecting later calls.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared.Helpers;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FixedAssets;

internal static class AssetCompositeDefinitions
{
	/// <summary>
	/// Passes only "taCreateAssetID" and sets no default values, so UpdateIfExists is not preset
	/// here, unlike the vendor-item update definition, which fixes it to true.
	/// </summary>
	public static ActionDefinition GetAddActionDefinition() => new ActionDefinition("taCreateAssetID");

	/// <summary>
	/// Parameterless, with no script or action type assigned.
	/// </summary>
	public static ActionDefinition GetNoteActionDefinition() => new ActionDefinition();

	/// <summary>
	/// Builds 34 fields. Only the first eight, ASSETID through ASSETCLASSID, pass true as the
	/// fourth constructor argument; all the rest pass false.
	/// </summary>
	public static FieldMetadataResponse GetAddActionFields()
	{
		// The first argument of each FieldMetadata is the identifier, in upper-case or underscored
		// style, and the second is its readable label. The list codes run 1 to 3 for asset type, 1
		// to 9 for property type and 1 to 4 for status.
		var fields = new List<FieldMetadata>
		{
			new FieldMetadata("ASSETID", "Asset ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, true),
			new FieldMetadata("ASSETIDSUF", "Suffix", lanleRa.Microservice.Shared.Enums.FieldType.Integer, true),
			new FieldMetadata("ASSETDESC", "Description", lanleRa.Microservice.Shared.Enums.FieldType.Text, true),
			new FieldMetadata("ASSETTYPE", "Type", lanleRa.Microservice.Shared.Enums.FieldType.List, true) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "New"), new FieldListItemMetadata(2, "Used"), new FieldListItemMetadata(3, "Leased") } },
			new FieldMetadata("PROPTYPE", "Property type", lanleRa.Microservice.Shared.Enums.FieldType.List, true) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Personal"), new FieldListItemMetadata(2, "Personal, listed"), new FieldListItemMetadata(3, "Real"), new FieldListItemMetadata(4, "Real, listed"), new FieldListItemMetadata(5, "Real, conservation"), new FieldListItemMetadata(6, "Real, energy"), new FieldListItemMetadata(7, "Real, farms"), new FieldListItemMetadata(8, "Real, low income housing"), new FieldListItemMetadata(9, "Amortizable") } },
			new FieldMetadata("ACQDATE", "Acquisition date", lanleRa.Microservice.Shared.Enums.FieldType.Date, true),
			new FieldMetadata("ASSETQTY", "Quantity", lanleRa.Microservice.Shared.Enums.FieldType.Integer, true),
			new FieldMetadata("ASSETCLASSID", "Class ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, true),
			new FieldMetadata("SHRTNAME", "Short name", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("EXTASSETDESC", "Extended description", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("Master_Asset_ID", "Master asset ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("STRUCTUREID", "Structure ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("LOCATNID", "Location ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("Acquisition_Cost", "Acquisition cost", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("ASSETSTATUS", "Status", lanleRa.Microservice.Shared.Enums.FieldType.List, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Active"), new FieldListItemMetadata(2, "Deleted"), new FieldListItemMetadata(3, "Partial open"), new FieldListItemMetadata(4, "Retired") } },
			new FieldMetadata("ASSETBEGQTY", "Begin quantity", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false),
			new FieldMetadata("ASSETCURRMAINT", "Current maintenance", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("ASSETYTDMAINT", "YTD maintenance", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("ASSETLTDMAINT", "LTD maintenance", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("LASTMAINTDATE", "Last maintenance date", lanleRa.Microservice.Shared.Enums.FieldType.Date, false),
			new FieldMetadata("ASSESSEDVALUE", "Assessed value", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("MFGRNAME", "Manufacturer name", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("SERLNMBR", "Serial number", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("MODELNUMBER", "Model number", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("WARRENTYDATE", "Warranty date", lanleRa.Microservice.Shared.Enums.FieldType.Date, false),
			new FieldMetadata("CUSTODIAN", "Custodian", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("DATEADDED", "Date added", lanleRa.Microservice.Shared.Enums.FieldType.Date, false),
			new FieldMetadata("DELETEDATE", "Delete date", lanleRa.Microservice.Shared.Enums.FieldType.Date, false),
			new FieldMetadata("Physical_Location_ID", "Physical location ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("Asset_Label", "Asset label", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("Verified_Date", "Verified date", lanleRa.Microservice.Shared.Enums.FieldType.Date, false),
			new FieldMetadata("PIN", "PIN", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("ACCTGRPID", "Account group ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("UpdateIfExists", "Update if exists", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false)
		};

		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Keys the note by ASSETID and ASSETIDSUF alone, with no BOOKID. Its Type list is the only one
	/// here numbered from 0 (Asset is 0, User data is 3), so 0 is a valid choice in this list even
	/// though the other lists start at 1.
	/// </summary>
	public static FieldMetadataResponse GetNoteActionFields()
	{
		var fields = new List<FieldMetadata>
		{
			new FieldMetadata("ASSETID", "Asset ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, true),
			new FieldMetadata("ASSETIDSUF", "Suffix", lanleRa.Microservice.Shared.Enums.FieldType.Integer, true),
			new FieldMetadata("Type", "Note type", lanleRa.Microservice.Shared.Enums.FieldType.List, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(0, "Asset"), new FieldListItemMetadata(1, "Lease"), new FieldListItemMetadata(2, "Insurance"), new FieldListItemMetadata(3, "User data") } },
			new FieldMetadata("Note", "Note", lanleRa.Microservice.Shared.Enums.FieldType.MultilineText, false),
			new FieldMetadata("Append", "Append to existing note", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false),
			new FieldMetadata("AddDate", "Add date and time", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false)
		};

		return new FieldMetadataResponse { Fields = fields };
	}
}
