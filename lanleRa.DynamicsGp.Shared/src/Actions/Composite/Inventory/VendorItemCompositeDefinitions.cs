/*
 * Defines the vendor-item composite actions for add, update and note, along with their field
 * lists. Add and update use the same procedure name. Update differs only by a constant default
 * that sets UpdateIfExists to true and by a field list that leaves UpdateIfExists out. The note
 * action instead carries a script that ModuleHelper builds from the item and vendor key names. No
 * state is kept, and every call constructs new objects.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared.Helpers;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Inventory;

internal static class VendorItemCompositeDefinitions
{
	/// <summary>
	/// Gives the name only, so UpdateIfExists comes from whatever the caller supplies through the
	/// field in the add list.
	/// </summary>
	public static ActionDefinition GetAddActionDefinition() => new ActionDefinition("taCreateItemVendors");

	/// <summary>
	/// Uses the same name as add, with a Constant default of true for UpdateIfExists.
	/// GetUpdateActionFields does not offer that field, so this default stands in for it.
	/// </summary>
	public static ActionDefinition GetUpdateActionDefinition() => new ActionDefinition("taCreateItemVendors")
	{
		DefaultValues = new List<ActionDefinitionDefaultValue> { new ActionDefinitionDefaultValue("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true) }
	};

	/// <summary>
	/// Unlike the asset note definitions, this sets Type to Script and takes the script text from
	/// ModuleHelper.GetNoteActionScript, passing the string "IV00103", the key names and
	/// "NOTEINDX".
	/// </summary>
	public static ActionDefinition GetNoteActionDefinition()
	{
		// The key names go in the order ITEMNMBR then VENDORID. They match the two required fields
		// of the note field list, which lists them the other way round.
		var parameters = new List<string> { "ITEMNMBR", "VENDORID" };

		return new ActionDefinition
		{
			Script = ModuleHelper.GetNoteActionScript("IV00103", parameters, "NOTEINDX"),
			Type = ActionDefinition.ActionType.Script
		};
	}

	/// <summary>
	/// Builds 17 fields. Only ITEMNMBR and VENDORID are marked required, and that is done through
	/// the Required initializer, since the fourth constructor argument is false for every field in
	/// this file.
	/// </summary>
	public static FieldMetadataResponse GetAddActionFields()
	{
		// FREEONBOARD is the only list field, with codes 1 to 3.
		var fields = new List<FieldMetadata>
		{
			new FieldMetadata("ITEMNMBR", "Item number", lanleRa.Microservice.Shared.Enums.FieldType.Text, false) { Required = true },
			new FieldMetadata("VENDORID", "Vendor ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false) { Required = true },
			new FieldMetadata("VNDITNUM", "Vendor item number", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("QTYRQSTN", "Quantity requisitioned", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("AVRGLDTM", "Average lead time", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false),
			new FieldMetadata("NORCTITM", "Number of receipts for item", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false),
			new FieldMetadata("MINORQTY", "Minimum order quantity", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("MAXORDQTY", "Maximum order quantity", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("ECORDQTY", "Economic order quantity", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("VNDITDSC", "Vendor item description", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("Last_Originating_Cost", "Last originating cost", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("Last_Currency_ID", "Last currency ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("FREEONBOARD", "Free on board", lanleRa.Microservice.Shared.Enums.FieldType.List, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "Origin"), new FieldListItemMetadata(3, "Destination") } },
			new FieldMetadata("PRCHSUOM", "Purchasing U of M", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("PLANNINGLEADTIME", "Planning lead time", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false),
			new FieldMetadata("ORDERMULTIPLE", "Order multiple", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("UpdateIfExists", "Update if exists", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false)
		};

		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Matches the add list field for field except that the final UpdateIfExists entry is dropped,
	/// which leaves 16 fields. Any change to one list has to be copied to the other to keep add and
	/// update in step.
	/// </summary>
	public static FieldMetadataResponse GetUpdateActionFields()
	{
		var fields = new List<FieldMetadata>
		{
			new FieldMetadata("ITEMNMBR", "Item number", lanleRa.Microservice.Shared.Enums.FieldType.Text, false) { Required = true },
			new FieldMetadata("VENDORID", "Vendor ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false) { Required = true },
			new FieldMetadata("VNDITNUM", "Vendor item number", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("QTYRQSTN", "Quantity requisitioned", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("AVRGLDTM", "Average lead time", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false),
			new FieldMetadata("NORCTITM", "Number of receipts for item", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false),
			new FieldMetadata("MINORQTY", "Minimum order quantity", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("MAXORDQTY", "Maximum order quantity", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("ECORDQTY", "Economic order quantity", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false),
			new FieldMetadata("VNDITDSC", "Vendor item description", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("Last_Originating_Cost", "Last originating cost", lanleRa.Microservice.Shared.Enums.FieldType.Number, false),
			new FieldMetadata("Last_Currency_ID", "Last currency ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("FREEONBOARD", "Free on board", lanleRa.Microservice.Shared.Enums.FieldType.List, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "None"), new FieldListItemMetadata(2, "Origin"), new FieldListItemMetadata(3, "Destination") } },
			new FieldMetadata("PRCHSUOM", "Purchasing U of M", lanleRa.Microservice.Shared.Enums.FieldType.Text, false),
			new FieldMetadata("PLANNINGLEADTIME", "Planning lead time", lanleRa.Microservice.Shared.Enums.FieldType.Integer, false),
			new FieldMetadata("ORDERMULTIPLE", "Order multiple", lanleRa.Microservice.Shared.Enums.FieldType.Decimal, false)
		};

		return new FieldMetadataResponse { Fields = fields };
	}

	/// <summary>
	/// Builds five fields: the two keys marked Required, followed by Note, Append and AddDate.
	/// There is no note Type list like the one in the asset note fields.
	/// </summary>
	public static FieldMetadataResponse GetNoteActionFields()
	{
		var fields = new List<FieldMetadata>
		{
			new FieldMetadata("VENDORID", "Vendor ID", lanleRa.Microservice.Shared.Enums.FieldType.Text, false) { Required = true },
			new FieldMetadata("ITEMNMBR", "Item number", lanleRa.Microservice.Shared.Enums.FieldType.Text, false) { Required = true },
			new FieldMetadata("Note", "Note", lanleRa.Microservice.Shared.Enums.FieldType.MultilineText, false),
			new FieldMetadata("Append", "Append to existing note", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false),
			new FieldMetadata("AddDate", "Add date and time", lanleRa.Microservice.Shared.Enums.FieldType.Boolean, false)
		};

		return new FieldMetadataResponse { Fields = fields };
	}
}
