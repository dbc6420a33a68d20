namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Inventory;

/// <summary>
/// Physical names of the inventory tables that Site, PurchaseReceipt, LandedCost and
/// LandedCostGroup read. Scripted fields of those entities name the same tables directly, so each
/// constant must stay equal to the table's own name.
/// </summary>
public static class Tables
{
    public const string Inventory_Site_IV40700_TableName = "IV40700";

    public const string Inventory_Purchase_Receipt_IV10200_TableName = "IV10200";

    public const string Inventory_Landed_Cost_IV41100_TableName = "IV41100";

    public const string Inventory_Landed_Cost_Group_Master_IV41101_TableName = "IV41101";

    public const string Inventory_Landed_Cost_Group_IV41102_TableName = "IV41102";
}
