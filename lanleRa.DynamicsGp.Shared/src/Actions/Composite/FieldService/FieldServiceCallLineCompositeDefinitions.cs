/*
 * Supplies the add and update action definitions for service call lines, plus the field metadata
 * responses that go with them. Every method is static, builds a fresh object on each call and
 * shares no state, so the methods can be called in any order. Both definitions name the same
 * target, "taFSServiceCallLine", and differ only in the update definition's single default value.
 * Both field responses come from one private builder. Its flag changes nothing but the Required
 * setting of the two sequence fields, so the two lists otherwise have the same fields in the same
 * order.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

internal static class FieldServiceCallLineCompositeDefinitions
{
    /// <summary>
    /// Builds the add definition from the target name alone with no DefaultValues, which is its
    /// only difference from the update definition below.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
        => new("taFSServiceCallLine");

    /// <summary>
    /// Uses the same target as the add definition; its one default entry is a Constant holding true
    /// under the name "UpdateIfExists".
    /// </summary>
    public static ActionDefinition GetUpdateActionDefinition()
        => new("taFSServiceCallLine")
        {
            DefaultValues =
            [
                new ActionDefinitionDefaultValue(
                    "UpdateIfExists",
                    ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant,
                    true)
            ]
        };

    /// <summary>
    /// Passes false, so EQPLINE and LNITMSEQ keep Required at null rather than false, and add ends
    /// up with three required fields: SRVRECTYPE, CALLNBR and LINITMTYP.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
        => new()
        {
            Fields = GetFields(false)
        };

    /// <summary>
    /// Passes true, which also marks EQPLINE and LNITMSEQ as required, giving five required fields
    /// against three for add.
    /// </summary>
    public static FieldMetadataResponse GetUpdateActionFields()
        => new()
        {
            Fields = GetFields(true)
        };

    /// <summary>
    /// Returns a new list of new FieldMetadata objects on each call, so changing one response's
    /// fields cannot affect a later response. The update flag is the only input. For example,
    /// GetFields(true) sets Required on LNITMSEQ to true through the conditional expression, while
    /// GetFields(false) leaves it null. Fields with no initializer keep whatever Required and
    /// ListItems values FieldMetadata gives them by default.
    /// </summary>
    private static List<FieldMetadata> GetFields(bool update)
        => new()
        {
            new FieldMetadata("SRVRECTYPE", "Service record type", FieldType.List)
            {
                // List keys differ in type between fields. This list uses the integers 1 and 2 and
                // SVC_Address_Option uses 0 to 4, while LINITMTYP uses single-letter strings, so
                // FieldListItemMetadata is built with both integer and string keys.
                // SVC_Address_Option has list items but no Required setting.
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Open")
                ]
            },
            new FieldMetadata("CALLNBR", "Call number", FieldType.String)
            {
                Required = true
            },
            new FieldMetadata("EQPLINE", "Equipment line sequence", FieldType.Integer)
            {
                Required = update ? true : null
            },
            new FieldMetadata("LNITMSEQ", "Line item sequence", FieldType.Integer)
            {
                Required = update ? true : null
            },
            new FieldMetadata("LINITMTYP", "Line type", FieldType.List)
            {
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata("A", "Additional charge"),
                    new FieldListItemMetadata("E", "Expense"),
                    new FieldListItemMetadata("L", "Labor"),
                    new FieldListItemMetadata("P", "Parts")
                ]
            },
            new FieldMetadata("SRVSTAT", "Line status", FieldType.String),
            new FieldMetadata("TECHID", "Technician ID", FieldType.String),
            new FieldMetadata("CUSTNMBR", "Customer ID", FieldType.String),
            new FieldMetadata("ADRSCODE", "Address code", FieldType.String),
            new FieldMetadata("ITEMNMBR", "Item number", FieldType.String),
            new FieldMetadata("CKNORETURNS", "No return line for returnable items", FieldType.Boolean),
            new FieldMetadata("ITEMDESC", "Item description", FieldType.String),
            new FieldMetadata("LOCNCODE", "Location code", FieldType.String),
            new FieldMetadata("UOFM", "U of M", FieldType.String),
            new FieldMetadata("QTYORDER", "Quantity ordered", FieldType.Decimal),
            new FieldMetadata("ATYALLOC", "Quantity allocated", FieldType.Decimal),
            new FieldMetadata("QTYBACKO", "Quantity back ordered", FieldType.Decimal),
            new FieldMetadata("QTYSOLD", "Quantity used", FieldType.Decimal),
            new FieldMetadata("UNITCOST", "Unit cost", FieldType.Currency),
            new FieldMetadata("UNITPRCE", "Unit price", FieldType.Currency),
            new FieldMetadata("XTNDPRCE", "Extended price", FieldType.Currency),
            new FieldMetadata("NOTETXT", "Note", FieldType.Text),
            new FieldMetadata("STRTDATE", "Start date", FieldType.Date),
            new FieldMetadata("STRTTIME", "Start time", FieldType.Time),
            new FieldMetadata("ENDDATE", "End date", FieldType.Date),
            new FieldMetadata("ENDTME", "End time", FieldType.Time),
            new FieldMetadata("TRANSTME", "Actual time", FieldType.Decimal),
            new FieldMetadata("BILLABLTIM", "Billable time", FieldType.Decimal),
            new FieldMetadata("ENTDTE", "Entry date", FieldType.Date),
            new FieldMetadata("ENTTME", "Entry time", FieldType.Time),
            new FieldMetadata("LABPCT", "Labor billable percent", FieldType.Percentage),
            new FieldMetadata("PARTPCT", "Parts billable percent", FieldType.Percentage),
            new FieldMetadata("MISCPCT", "Miscellaneous billable percent", FieldType.Percentage),
            new FieldMetadata("CKCREATEPO", "Create a PO for a parts line", FieldType.Boolean),
            new FieldMetadata("VENDORID", "Vendor ID", FieldType.String),
            new FieldMetadata("PRMDATE", "Promised date", FieldType.Date),
            new FieldMetadata("Miles_Start", "Starting mileage", FieldType.Integer),
            new FieldMetadata("Miles_End", "Ending mileage", FieldType.Integer),
            new FieldMetadata("Miles_Used", "Mileage used", FieldType.Integer),
            new FieldMetadata("PRICELVL", "Price level", FieldType.String),
            new FieldMetadata("SVC_Address_Option", "Address option", FieldType.List)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, "Labor, additional charge or expense"),
                    new FieldListItemMetadata(1, "Customer address ID"),
                    new FieldListItemMetadata(2, "Technician site"),
                    new FieldListItemMetadata(3, "Miscellaneous address code"),
                    new FieldListItemMetadata(4, "Transfer header modified")
                ]
            },
            new FieldMetadata("SVC_Misc_Address_Code", "Miscellaneous address code", FieldType.String),
            new FieldMetadata("SVC_Disable_XFR_Grouping", "Disable transfer grouping", FieldType.Boolean),
            new FieldMetadata("Work_Type", "Work type", FieldType.String),
            new FieldMetadata("SVC_FO_ID", "FO ID", FieldType.String),
            new FieldMetadata("CURNCYID", "Currency ID", FieldType.String),
            new FieldMetadata("NonInventory", "Non-inventory item", FieldType.Boolean),
            new FieldMetadata("Create_Overtime_Labor", "Create overtime labor", FieldType.Boolean),
            new FieldMetadata("Overtime_Labor_Item_Number", "Overtime labor item number", FieldType.String)
        };
}
