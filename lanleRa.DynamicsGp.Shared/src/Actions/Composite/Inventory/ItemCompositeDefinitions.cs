/*
 * Supplies fixed descriptions of item data entry actions and of the fields each action accepts.
 * The add and update actions both name the procedure taUpdateCreateItemRcd. They differ only in
 * where the UpdateIfExists flag comes from: the update definition fixes it as a constant true,
 * while the add field list offers it as a toggle the caller sets. The note action is a script that
 * ModuleHelper builds from a table string, a column list holding ITEMNMBR and the NOTEINDX column
 * name. Every method builds new objects on each call and shares no state, so they can be called in
 * any order; each definition lines up by name with the field list of the same action.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Inventory;

/// <summary>
/// Definition data for all item data entry actions.
/// </summary>
internal static class ItemCompositeDefinitions
{
    /// <summary>
    /// Gets the action definition for add action
    /// </summary>
    /// <returns></returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // The add definition sets only the procedure name and carries no default values. Any
        // UpdateIfExists value must therefore come from the caller, through the toggle that ends
        // the list in GetAddActionFields. Adding a default here would put this definition's
        // behaviour out of line with that toggle.
        return new ActionDefinition("taUpdateCreateItemRcd");
    }
    
    /// <summary>
    /// Gets the action definition for an update action
    /// </summary>
    /// <returns></returns>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // Uses the same procedure as the add action, plus a constant default of true for
        // UpdateIfExists, so an update request does not rely on the caller to set that flag. This
        // default is why GetUpdateActionFields leaves the toggle out. Keep the two in step:
        // removing the default without adding the toggle back leaves nothing in this class that
        // supplies the flag on update.
        return new ActionDefinition("taUpdateCreateItemRcd")
        {
            DefaultValues =
            [
                new ActionDefinitionDefaultValue("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true)
            ]
        }; 
    }
    
    /// <summary>
    /// Gets the action definition for a note action
    /// </summary>
    /// <returns></returns>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // The column list given to the note script holds ITEMNMBR, the same name as the one
        // required field in GetNoteActionFields. The script is built from this list, and callers
        // fill that field, so renaming or adding a column here calls for the matching change in
        // the note field list.
        List<string> rows = ["ITEMNMBR"];

        // Unlike the add and update definitions, this one names no procedure. Type is set to
        // Script, and the script text comes from ModuleHelper.GetNoteActionScript, which receives
        // the table string, the column list built above and the NOTEINDX column name. What the
        // script does with them is decided inside ModuleHelper, not here.
        return new ActionDefinition()
        {
            Script = ModuleHelper.GetNoteActionScript("IV00101", rows, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };
    }
    
    /// <summary>
    /// Get fields for the taUpdateCreateItemRcd add case
    /// </summary>
    /// <returns></returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Builds the add action's field list in a fixed order, with each entry pairing a field
        // name, a display label and a FieldType. ListItem entries also carry numbered choices; for
        // ITEMTYPE, Kit is paired with 3 and Flat fee with 6. Every choice list here numbers from
        // 1 except KTACCTSR, which runs from 0 (From component item) to 1 (From kit item), so code
        // that maps or checks these numbers must not assume a base of 1. The list ends with the
        // UpdateIfExists toggle, which the update list does not have. All other entries match
        // GetUpdateActionFields, so shared fields must be edited in both methods.
        var fields = 
            new List<FieldMetadata> {
                new FieldMetadata("ITEMNMBR", "Item number", FieldType.String)
                {
                    // ITEMNMBR is the only entry in this list that sets Required; no other field
                    // sets it, so the item number is the one input this metadata marks as needed.
                    Required = true
                },
                new FieldMetadata("ITEMDESC", "Item description", FieldType.String),
                new FieldMetadata("ITMSHNAM", "Itme short name", FieldType.String),
                new FieldMetadata("ITMGEDSC", "Item generic description", FieldType.String),
                new FieldMetadata("ITMCLSCD", "Item class code", FieldType.String),
                new FieldMetadata("ITEMTYPE", "Item type", FieldType.ListItem)
                { 
                    ListItems = [
                        new FieldListItemMetadata(1, "Sales inventory"),
                        new FieldListItemMetadata(2, "Discontinued"),
                        new FieldListItemMetadata(3, "Kit"),
                        new FieldListItemMetadata(4, "Misc charges"),
                        new FieldListItemMetadata(5, "Services"),
                        new FieldListItemMetadata(6, "Flat fee")
                    ]
                },
                new FieldMetadata("VCTNMTHD", "Valuation method", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "FIFO perpetual"),
                        new FieldListItemMetadata(2, "LIFO perpetual"),
                        new FieldListItemMetadata(3, "Average perpetual"),
                        new FieldListItemMetadata(4, "FIFO periodic"),
                        new FieldListItemMetadata(5, "LIFO periodic")
                    ]
                },
                new FieldMetadata("TAXOPTNS", "Tax options", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "Taxable"),
                        new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on customers")
                    ]
                },
                new FieldMetadata("ITMTSHID", "Item tax schedule ID", FieldType.String),
                new FieldMetadata("UOMSCHDL", "U of M schedule", FieldType.String),
                new FieldMetadata("ITEMSHWT", "Item shipping weight", FieldType.Decimal),
                new FieldMetadata("TCC", "Tax commodity code", FieldType.String),
                new FieldMetadata("CNTRYORGN", "Country origin", FieldType.String),
                new FieldMetadata("DECPLQTY", "Decimal places quantity", FieldType.Number),
                new FieldMetadata("DECPLCUR", "Decimal places currency", FieldType.Number),
                new FieldMetadata("Purchase_Tax_Options", "Purchase tax options", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "Taxable"),
                        new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on vendor")
                    ]
                },
                new FieldMetadata("Purchase_Item_Tax_Schedu", "Purchase item tax schedule ID", FieldType.String),
                new FieldMetadata("STNDCOST", "Standard cost", FieldType.Currency),
                new FieldMetadata("CURRCOST", "Current cost", FieldType.Currency),
                new FieldMetadata("LISTPRCE", "List price", FieldType.Currency),
                new FieldMetadata("ALTITEM1", "Alternate item 1", FieldType.String),
                new FieldMetadata("ALTITEM2", "Alternate item 2", FieldType.String),
                new FieldMetadata("ITMTRKOP", "Item tracking option", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Serial numbers"),
                        new FieldListItemMetadata(3, "Lot numbers")
                    ]
                },
                new FieldMetadata("LOTTYPE", "Lot type", FieldType.String),
                new FieldMetadata("LOTEXPWARN", "Lot expiry warning", FieldType.Toggle),
                new FieldMetadata("LOTEXPWARNDAYS", "Lot expiry warning days", FieldType.Number),
                new FieldMetadata("INCLUDEINDP", "Include in demand planning", FieldType.Toggle),
                new FieldMetadata("MINSHELF1", "Minimum shelf life 1", FieldType.Number),
                new FieldMetadata("MINSHELF2", "Minimum shelf life 2", FieldType.Number),
                new FieldMetadata("ALWBKORD", "Allow back orders", FieldType.Toggle),
                new FieldMetadata("WRNTYDYS", "Warranty days", FieldType.Number),
                new FieldMetadata("ABCCODE", "ABC code", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "A"),
                        new FieldListItemMetadata(3, "B"),
                        new FieldListItemMetadata(4, "C")
                    ]
                },
                new FieldMetadata("USCATVLS_1", "User category value 1", FieldType.String),
                new FieldMetadata("USCATVLS_2", "User category value 2", FieldType.String),
                new FieldMetadata("USCATVLS_3", "User category value 3", FieldType.String),
                new FieldMetadata("USCATVLS_4", "User category value 4", FieldType.String),
                new FieldMetadata("USCATVLS_5", "User category value 5", FieldType.String),
                new FieldMetadata("USCATVLS_6", "User category value 6", FieldType.String),
                new FieldMetadata("KPCALHST", "Keep calendar history", FieldType.Toggle),
                new FieldMetadata("KPERHIST", "Keep period history", FieldType.Toggle),
                new FieldMetadata("KPTRXHST", "Keep transaction history", FieldType.Toggle),
                new FieldMetadata("KPDSTHST", "Keep distribution history", FieldType.Toggle),
                new FieldMetadata("IVIVACTNUMST", "Inventory account number", FieldType.String),
                new FieldMetadata("IVIVOFACTNUMST", "Inventory offset account number", FieldType.String),
                new FieldMetadata("IVCOGSACTNUMST", "COGS account number", FieldType.String),
                new FieldMetadata("IVSLSACTNUMST", "Sales account number", FieldType.String),
                new FieldMetadata("IVSLDSACTNUMST", "Sales discount account number", FieldType.String),
                new FieldMetadata("IVSLRNACTNUMST", "Sales returns account number", FieldType.String),
                new FieldMetadata("IVINUSACTNUMST", "In use account number", FieldType.String),
                new FieldMetadata("IVINSVACTNUMST", "In service account number", FieldType.String),
                new FieldMetadata("IVDMGACTNUMST", "Damaged account number", FieldType.String),
                new FieldMetadata("IVVARACTNUMST", "Variances account number", FieldType.String),
                new FieldMetadata("DPSHPACTNUMST", "Drop ship account number", FieldType.String),
                new FieldMetadata("PURPVACTNUMST", "Purchase price variance account number", FieldType.String),
                new FieldMetadata("UPPVACTNUMST", "Unrealized purchase price variance account number", FieldType.String),
                new FieldMetadata("IVRETACTNUMST", "Inventory returns account number", FieldType.String),
                new FieldMetadata("ASMVRACTNUMST", "Assembly variance account number", FieldType.String),
                new FieldMetadata("KTACCTSR", "Kit COGS account source", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(0, "From component item"),
                        new FieldListItemMetadata(1,  "From kit item")
                    ]
                },
                new FieldMetadata("PRCHSUOM", "Purchasing U of M", FieldType.String),
                new FieldMetadata("Revalue_Inventory", "Revalue inventory", FieldType.Toggle),
                new FieldMetadata("Tolerance_Percentage", "Tolerance percentage", FieldType.Percentage),
                new FieldMetadata("LOCNCODE", "Location code", FieldType.String),
                new FieldMetadata("PRICMTHD", "Price method", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "Currency amount"),
                        new FieldListItemMetadata(2, "Percentage of list price"),
                        new FieldListItemMetadata(3, "Percentage markup - current cost"),
                        new FieldListItemMetadata(4, "Percentage markup - standard cost"),
                        new FieldListItemMetadata(5, "Percentage margin - current cost"),
                        new FieldListItemMetadata(6, "Percentage margin - standard cost"),
                    ]
                },
                new FieldMetadata("PriceGroup", "Price group", FieldType.String),
                new FieldMetadata("UseQtyOverageTolerance", "Use quantity overage tolerance", FieldType.Toggle),
                new FieldMetadata("UseQtyShortageTolerance", "Use quantity shortage tolerance", FieldType.Toggle),
                new FieldMetadata("QtyOverTolerancePercent", "Quantity overage tolerance percentage", FieldType.Percentage),
                new FieldMetadata("QtyShortTolerancePercent", "Quantity shortage tolerance percentage", FieldType.Percentage),
                new FieldMetadata("UseItemClass", "Use item class", FieldType.Toggle),
                new FieldMetadata("UpdateIfExists", "Update if exists", FieldType.Toggle)
        };
        // Wraps the list in a FieldMetadataResponse whose only set property is Fields. A new list
        // and response are built on every call, so a caller that changes the returned list does
        // not affect what later calls return.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Get fields for the taUpdateCreateItemRcd Update/Insert case
    /// </summary>
    /// <returns></returns>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Holds the same entries as GetAddActionFields, with the same labels, types and choice
        // numbers in the same order, except UpdateIfExists. That toggle is left out because
        // GetUpdateActionDefinition already supplies it as a constant true. A change to any shared
        // field, such as a new ITEMTYPE choice or a relabelled account field, has to be made in
        // both methods, or the add and update field lists will drift apart.
        var fields =
            new List<FieldMetadata>
            {
                new FieldMetadata("ITEMNMBR", "Item number", FieldType.String)
                {
                    // As in the add list, ITEMNMBR is the only entry here that sets Required, so
                    // the item number remains the one input marked as needed when an update is
                    // described.
                    Required = true
                },
                new FieldMetadata("ITEMDESC", "Item description", FieldType.String),
                new FieldMetadata("ITMSHNAM", "Itme short name", FieldType.String),
                new FieldMetadata("ITMGEDSC", "Item generic description", FieldType.String),
                new FieldMetadata("ITMCLSCD", "Item class code", FieldType.String),
                new FieldMetadata("ITEMTYPE", "Item type", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "Sales inventory"),
                        new FieldListItemMetadata(2, "Discontinued"),
                        new FieldListItemMetadata(3, "Kit"),
                        new FieldListItemMetadata(4, "Misc charges"),
                        new FieldListItemMetadata(5, "Services"),
                        new FieldListItemMetadata(6, "Flat fee")
                    ]
                },
                new FieldMetadata("VCTNMTHD", "Valuation method", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "FIFO perpetual"),
                        new FieldListItemMetadata(2, "LIFO perpetual"),
                        new FieldListItemMetadata(3, "Average perpetual"),
                        new FieldListItemMetadata(4, "FIFO periodic"),
                        new FieldListItemMetadata(5, "LIFO periodic")
                    ]
                },
                new FieldMetadata("TAXOPTNS", "Tax options", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "Taxable"),
                        new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on customers")
                    ]
                },
                new FieldMetadata("ITMTSHID", "Item tax schedule ID", FieldType.String),
                new FieldMetadata("UOMSCHDL", "U of M schedule", FieldType.String),
                new FieldMetadata("ITEMSHWT", "Item shipping weight", FieldType.Decimal),
                new FieldMetadata("TCC", "Tax commodity code", FieldType.String),
                new FieldMetadata("CNTRYORGN", "Country origin", FieldType.String),
                new FieldMetadata("DECPLQTY", "Decimal places quantity", FieldType.Number),
                new FieldMetadata("DECPLCUR", "Decimal places currency", FieldType.Number),
                new FieldMetadata("Purchase_Tax_Options", "Purchase tax options", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "Taxable"),
                        new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on vendor")
                    ]
                },
                new FieldMetadata("Purchase_Item_Tax_Schedu", "Purchase item tax schedule ID", FieldType.String),
                new FieldMetadata("STNDCOST", "Standard cost", FieldType.Currency),
                new FieldMetadata("CURRCOST", "Current cost", FieldType.Currency),
                new FieldMetadata("LISTPRCE", "List price", FieldType.Currency),
                new FieldMetadata("ALTITEM1", "Alternate item 1", FieldType.String),
                new FieldMetadata("ALTITEM2", "Alternate item 2", FieldType.String),
                new FieldMetadata("ITMTRKOP", "Item tracking option", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Serial numbers"),
                        new FieldListItemMetadata(3, "Lot numbers")
                    ]
                },
                new FieldMetadata("LOTTYPE", "Lot type", FieldType.String),
                new FieldMetadata("LOTEXPWARN", "Lot expiry warning", FieldType.Toggle),
                new FieldMetadata("LOTEXPWARNDAYS", "Lot expiry warning days", FieldType.Number),
                new FieldMetadata("INCLUDEINDP", "Include in demand planning", FieldType.Toggle),
                new FieldMetadata("MINSHELF1", "Minimum shelf life 1", FieldType.Number),
                new FieldMetadata("MINSHELF2", "Minimum shelf life 2", FieldType.Number),
                new FieldMetadata("ALWBKORD", "Allow back orders", FieldType.Toggle),
                new FieldMetadata("WRNTYDYS", "Warranty days", FieldType.Number),
                new FieldMetadata("ABCCODE", "ABC code", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "A"),
                        new FieldListItemMetadata(3, "B"),
                        new FieldListItemMetadata(4, "C")
                    ]
                },
                new FieldMetadata("USCATVLS_1", "User category value 1", FieldType.String),
                new FieldMetadata("USCATVLS_2", "User category value 2", FieldType.String),
                new FieldMetadata("USCATVLS_3", "User category value 3", FieldType.String),
                new FieldMetadata("USCATVLS_4", "User category value 4", FieldType.String),
                new FieldMetadata("USCATVLS_5", "User category value 5", FieldType.String),
                new FieldMetadata("USCATVLS_6", "User category value 6", FieldType.String),
                new FieldMetadata("KPCALHST", "Keep calendar history", FieldType.Toggle),
                new FieldMetadata("KPERHIST", "Keep period history", FieldType.Toggle),
                new FieldMetadata("KPTRXHST", "Keep transaction history", FieldType.Toggle),
                new FieldMetadata("KPDSTHST", "Keep distribution history", FieldType.Toggle),
                new FieldMetadata("IVIVACTNUMST", "Inventory account number", FieldType.String),
                new FieldMetadata("IVIVOFACTNUMST", "Inventory offset account number", FieldType.String),
                new FieldMetadata("IVCOGSACTNUMST", "COGS account number", FieldType.String),
                new FieldMetadata("IVSLSACTNUMST", "Sales account number", FieldType.String),
                new FieldMetadata("IVSLDSACTNUMST", "Sales discount account number", FieldType.String),
                new FieldMetadata("IVSLRNACTNUMST", "Sales returns account number", FieldType.String),
                new FieldMetadata("IVINUSACTNUMST", "In use account number", FieldType.String),
                new FieldMetadata("IVINSVACTNUMST", "In service account number", FieldType.String),
                new FieldMetadata("IVDMGACTNUMST", "Damaged account number", FieldType.String),
                new FieldMetadata("IVVARACTNUMST", "Variances account number", FieldType.String),
                new FieldMetadata("DPSHPACTNUMST", "Drop ship account number", FieldType.String),
                new FieldMetadata("PURPVACTNUMST", "Purchase price variance account number", FieldType.String),
                new FieldMetadata("UPPVACTNUMST", "Unrealized purchase price variance account number", FieldType.String),
                new FieldMetadata("IVRETACTNUMST", "Inventory returns account number", FieldType.String),
                new FieldMetadata("ASMVRACTNUMST", "Assembly variance account number", FieldType.String),
                new FieldMetadata("KTACCTSR", "Kit COGS account source", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(0, "From component item"),
                        new FieldListItemMetadata(1,  "From kit item")
                    ]
                },
                new FieldMetadata("PRCHSUOM", "Purchasing U of M", FieldType.String),
                new FieldMetadata("Revalue_Inventory", "Revalue inventory", FieldType.Toggle),
                new FieldMetadata("Tolerance_Percentage", "Tolerance percentage", FieldType.Percentage),
                new FieldMetadata("LOCNCODE", "Location code", FieldType.String),
                new FieldMetadata("PRICMTHD", "Price method", FieldType.ListItem)
                {
                    ListItems = [
                        new FieldListItemMetadata(1, "Currency amount"),
                        new FieldListItemMetadata(2, "Percentage of list price"),
                        new FieldListItemMetadata(3, "Percentage markup - current cost"),
                        new FieldListItemMetadata(4, "Percentage markup - standard cost"),
                        new FieldListItemMetadata(5, "Percentage margin - current cost"),
                        new FieldListItemMetadata(6, "Percentage margin - standard cost"),
                    ]
                },
                new FieldMetadata("PriceGroup", "Price group", FieldType.String),
                new FieldMetadata("UseQtyOverageTolerance", "Use quantity overage tolerance", FieldType.Toggle),
                new FieldMetadata("UseQtyShortageTolerance", "Use quantity shortage tolerance", FieldType.Toggle),
                new FieldMetadata("QtyOverTolerancePercent", "Quantity overage tolerance percentage", FieldType.Percentage),
                new FieldMetadata("QtyShortTolerancePercent", "Quantity shortage tolerance percentage", FieldType.Percentage)
            };
        // Returned the same way as the add fields, as a new response around a new list on each
        // call. Callers can change the result without touching the data other calls receive.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Lists the inputs for the script-based note action from GetNoteActionDefinition, not for
    /// taUpdateCreateItemRcd. ITEMNMBR is the only field this list shares with the add and update
    /// lists. Its name matches the column list passed to the note script, and that match ties these
    /// inputs to the script that ModuleHelper builds.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // Built with a collection expression into a List<FieldMetadata>. Note is the only field
        // typed Text rather than String. Append and AddDate are toggles; what they change depends
        // on the script from ModuleHelper, not on this class. ITEMNMBR is again the only entry
        // that sets Required, so in this metadata Note, Append and AddDate are all optional
        // inputs.
        List<FieldMetadata> fields =
        [
            new FieldMetadata("ITEMNMBR", "Item number", FieldType.String){ Required = true },
            new FieldMetadata("Note", "Note", FieldType.Text),
            new FieldMetadata("Append", "Append to existing note", FieldType.Toggle),
            new FieldMetadata("AddDate", "Add date and time", FieldType.Toggle),
        ];
        // Wraps the four note fields in a new FieldMetadataResponse on each call, the same way the
        // add and update methods return theirs, so a returned list can be changed freely without
        // affecting later results.
        return new FieldMetadataResponse()
        {
            Fields = fields
        };
    }
}
