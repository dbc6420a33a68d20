/*
 * Supplies the field metadata and GP action definitions for the iv-item-price add and update
 * actions. Both field lists describe the same price-list line columns, and only the add list
 * exposes UpdateIfExists. Both definitions target taIVCreateItemPriceListLine and default the
 * UOMPRICE column from the SQL text built by GetActionPriceScript. That script turns the request's
 * Price and Percent into one value per price-list row, based on the item's PRICMTHD. Every method
 * builds new objects on each call, so a caller can change a returned list without affecting later
 * calls.
 */
namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Inventory;

using System.Text;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

/// <summary>
/// Shared field metadata and GP action definitions for IV item price composite actions.
/// </summary>
internal static class ItemPriceCompositeDefinitions
{
    /// <summary>
    /// Creates the metadata for iv-item-price-add.
    /// </summary>
    /// <returns>Operation metadata.</returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // The first five fields are required, and together they identify a price-list line. TOQTY
        // is limited to 1 through 32767. Price and Percent are optional, and both feed the
        // UOMPRICE script rather than being mapped one to one. The list fields carry numeric codes
        // starting at 1. UpdateIfExists is offered only here; the update action fixes it through
        // its definition instead.
        return new FieldMetadataResponse
               {
            Fields =
            [
                new FieldMetadata("ITEMNMBR", "Item number", FieldType.Text, false) { Required = true },
                new FieldMetadata("CURNCYID", "Currency ID", FieldType.Text, false) { Required = true },
                new FieldMetadata("PRCLEVEL", "Price level", FieldType.Text, false) { Required = true },
                new FieldMetadata("UOFM", "Unit of measure", FieldType.Text, false) { Required = true },
                new FieldMetadata("TOQTY", "End quantity", FieldType.IntegerMin1Max32767, false) { Required = true },
                new FieldMetadata("Price", "Price", FieldType.Decimal4, false),
                new FieldMetadata("Percent", "Percent", FieldType.Decimal, false),
                new FieldMetadata("RNDGAMNT", "Rounding amount", FieldType.Decimal4, false),
                new FieldMetadata("ROUNDHOW", "Round policy", FieldType.List, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Multiple of"),
                        new FieldListItemMetadata(2, "Ends in")
                    ]
                },
                new FieldMetadata("ROUNDTO", "Round option", FieldType.List, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Up"),
                        new FieldListItemMetadata(3, "Down"),
                        new FieldListItemMetadata(4, "To nearest")
                    ]
                },
                new FieldMetadata("UMSLSOPT", "Selling option", FieldType.List, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Not available"),
                        new FieldListItemMetadata(2, "Whole"),
                        new FieldListItemMetadata(3, "Whole and fractional")
                    ]
                },
                new FieldMetadata("UpdateIfExists", "Update if exists", FieldType.YesNo, false)
            ]
        };
    }

    /// <summary>
    /// Creates the metadata for iv-item-price-update.
    /// </summary>
    /// <returns>Operation metadata.</returns>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Matches the add field list entry for entry except that UpdateIfExists is left out,
        // because GetUpdateActionDefinition sets it to true as a constant. Any change to a shared
        // field here should be repeated in GetAddActionFields so the two actions stay aligned.
        return new FieldMetadataResponse
               {
            Fields =
            [
                new FieldMetadata("ITEMNMBR", "Item number", FieldType.Text, false) { Required = true },
                new FieldMetadata("CURNCYID", "Currency ID", FieldType.Text, false) { Required = true },
                new FieldMetadata("PRCLEVEL", "Price level", FieldType.Text, false) { Required = true },
                new FieldMetadata("UOFM", "Unit of measure", FieldType.Text, false) { Required = true },
                new FieldMetadata("TOQTY", "End quantity", FieldType.IntegerMin1Max32767, false) { Required = true },
                new FieldMetadata("Price", "Price", FieldType.Decimal4, false),
                new FieldMetadata("Percent", "Percent", FieldType.Decimal, false),
                new FieldMetadata("RNDGAMNT", "Rounding amount", FieldType.Decimal4, false),
                new FieldMetadata("ROUNDHOW", "Round policy", FieldType.List, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Multiple of"),
                        new FieldListItemMetadata(2, "Ends in")
                    ]
                },
                new FieldMetadata("ROUNDTO", "Round option", FieldType.List, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Up"),
                        new FieldListItemMetadata(3, "Down"),
                        new FieldListItemMetadata(4, "To nearest")
                    ]
                },
                new FieldMetadata("UMSLSOPT", "Selling option", FieldType.List, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Not available"),
                        new FieldListItemMetadata(2, "Whole"),
                        new FieldListItemMetadata(3, "Whole and fractional")
                    ]
                }
            ]
        };
    }

    /// <summary>
    /// Creates the GP action definition for taIVCreateItemPriceListLine with an add default.
    /// </summary>
    /// <returns>GP action definition.</returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // Unlike the update definition, no UpdateIfExists default is set here, so that value is
        // left to the UpdateIfExists field in the add metadata. Price and Percent appear both as
        // script parameters and in IgnoreParameters. Renaming either request field therefore means
        // changing the field metadata, this dictionary and the ignore list together.
        return new ActionDefinition("taIVCreateItemPriceListLine")
               {
                   DefaultValues =
                   [
                       new ActionDefinitionDefaultValue("UOMPRICE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.SqlScript, GetActionPriceScript())
                       {
                           // The keys must match the four @ parameters named in
                           // GetActionPriceScript: @Price, @Percent, @ITEMNMBR and @CURNCYID. The
                           // values 0 and empty string are the starting values held in the
                           // dictionary.
                           Parameters = new Dictionary<string, object>
                                        {
                                            { "Price", 0 },
                                            { "Percent", 0 },
                                            { "ITEMNMBR", "" },
                                            { "CURNCYID", "" }
                                        }
                       }
                   ],
                   IgnoreParameters = ["Price", "Percent"]
               };
    }

    /// <summary>
    /// Creates the GP action definition for taIVCreateItemPriceListLine with an update default.
    /// </summary>
    /// <returns>GP action definition.</returns>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // UpdateIfExists is forced to true as a constant, which is why GetUpdateActionFields does
        // not offer it. The UOMPRICE default and its parameters are identical to the add
        // definition, so edits to one should be copied to the other.
        return new ActionDefinition("taIVCreateItemPriceListLine")
               {
                   DefaultValues =
                   [
                       new ActionDefinitionDefaultValue("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true),
                       new ActionDefinitionDefaultValue("UOMPRICE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.SqlScript, GetActionPriceScript())
                       {
                           Parameters = new Dictionary<string, object>
                                        {
                                            { "Price", 0 },
                                            { "Percent", 0 },
                                            { "ITEMNMBR", "" },
                                            { "CURNCYID", "" }
                                        }
                       }
                   ],
                   IgnoreParameters = ["Price", "Percent"]
               };
    }

    /// <summary>
    /// Resolves the effective add/update price (the defaulted UOMPRICE column) for the request's Price/Percent.
    /// @Price/@Percent are the request values; SQL Server picks one branch per row, evaluating only that branch.
    /// </summary>
    /// <returns>Script returning one effective price per (ITEMNMBR, CURNCYID).</returns>
    private static string GetActionPriceScript()
    {
        // The outer CASE chooses a formula from PRICMTHD. Each inner CASE keeps a non-zero
        // @Percent as given and only derives a percentage from @Price when Pct is 0. Values 1
        // through 6 are handled, and any other value falls to the final else.
        StringBuilder script = new("select case IV00101.PRICMTHD ");
        // PRICMTHD 1 returns the converted price itself and ignores Pct. For example, Price 12.5
        // yields 12.5.
        script.Append("when 1 then v.Price ");
        // Example: Price 12 with LISTPRCE 10 and Pct 0 gives 12 / 10 * 100 = 120. A LISTPRCE of 0
        // becomes NULL through nullif, so the row yields NULL instead of raising a divide-by-zero
        // error.
        script.Append("when 2 then case when v.Pct = 0 then v.Price / nullif(IV00105.LISTPRCE, 0) * 100 else v.Pct end ");
        // Example: Price 12 with CURRCOST 10 and Pct 0 gives (12 - 10) / 10 * 100 = 20. A zero
        // cost yields NULL. The value-4 branch works the same way but uses STNDCOST.
        script.Append("when 3 then case when v.Pct = 0 then (v.Price - IV00101.CURRCOST) / nullif(IV00101.CURRCOST, 0) * 100 else v.Pct end ");
        script.Append("when 4 then case when v.Pct = 0 then (v.Price - IV00101.STNDCOST) / nullif(IV00101.STNDCOST, 0) * 100 else v.Pct end ");
        // Here the divisor is the price, not the cost. Example: Price 12 with CURRCOST 10 gives
        // (12 - 10) / 12 * 100 ≈ 16.67. A Price of 0 yields NULL. The value-6 branch works the
        // same way with STNDCOST.
        script.Append("when 5 then case when v.Pct = 0 then (v.Price - IV00101.CURRCOST) / nullif(v.Price, 0) * 100 else v.Pct end ");
        script.Append("when 6 then case when v.Pct = 0 then (v.Price - IV00101.STNDCOST) / nullif(v.Price, 0) * 100 else v.Pct end ");
        // Any PRICMTHD outside 1 through 6 yields 0 rather than NULL.
        script.Append("else 0 end ");
        script.Append("from IV00105 inner join IV00101 on IV00105.ITEMNMBR = IV00101.ITEMNMBR ");
        // Converts both parameters once to numeric(19,5), so every branch works on the same
        // precision. With Percent 0, the derived branches then compute from Price.
        script.Append("cross apply (select convert(numeric(19,5), @Price), convert(numeric(19,5), @Percent)) v(Price, Pct) ");
        // Returns one row per IV00105 row that matches the item and currency. The inner join drops
        // rows that have no IV00101 item record, so a missing item returns no rows.
        script.Append("where IV00105.ITEMNMBR = @ITEMNMBR and IV00105.CURNCYID = @CURNCYID");

        return script.ToString();
    }
}
