/*
 * Describes an item class create action to the connector, giving its identity and the input fields
 * a caller may supply. The EntityAction attribute and GetActionMetadata both carry the key
 * taCreateIVItemClass and the entity item-class. GetFields returns the field schema. Both methods
 * ignore their request and build fresh objects on each call, so they share no state and can be
 * called in any order. Field keys are literal strings, and each list field pairs a stored code
 * with a display label.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory;

/// <summary>
/// The key and entity here are repeated as literals in GetActionMetadata below, and nothing links
/// the two copies. Renaming one means editing the other by hand, or the attribute and the reported
/// metadata will disagree.
/// </summary>
[EntityAction("taCreateIVItemClass", "item-class")]
public class CreateItemClassAction : GpBaseAction
{
    #region Action

    /// <summary>
    /// This method is declared async but contains no await, so it runs synchronously and returns an
    /// already completed task. It never reads the request, so every caller gets equal metadata
    /// whatever it sends.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are, in order, the action key, the display name, the ActionType.Create
        // kind and the entity key. The first and last must match the EntityAction attribute on the
        // class.
        return new ActionMetadata("taCreateIVItemClass", "Create item class", ActionType.Create, "item-class");
    }

    #endregion
    #region Actual method
    
    #region GetFields

    /// <summary>
    /// Like GetActionMetadata, this method has no await and never reads the request, so the schema
    /// is fixed in code. Editing this list is the only way to change what callers see. Entries come
    /// back in the order written here, and every field passes the same false as its fourth
    /// argument.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each call builds a new list with new field objects, so a caller that edits the result
        // does not affect later calls. In each list option the first argument is the stored code,
        // a string, and the second is its label. Most option sets start at "1", but Lot expire
        // warning and the two quantity tolerance switches start at "0", so copying one option
        // block onto another field shifts every meaning by one. In Decimal places qtys the code is
        // one above the label: "1" shows as 0 places and "3" as 2 places. The Price method codes
        // match the item price list action.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vITMCLSCD", "Item class code", FieldType.Text, false),
            new FieldMetadata("I_vITMCLSDC", "Item class description", FieldType.Text, false),
            new FieldMetadata("I_vDEFLTCLS", "Default class", FieldType.Checkbox, false),
            new FieldMetadata("I_vITEMTYPE", "Item type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Sales inventory"),
                    new FieldListItemMetadata("2", "Discontinued"),
                    new FieldListItemMetadata("3", "Kit"),
                    new FieldListItemMetadata("4", "Miscellaneous charges"),
                    new FieldListItemMetadata("5", "Services"),
                    new FieldListItemMetadata("6", "Flat fee")
                }
            },
            new FieldMetadata("I_vITMTRKOP", "Item tracking option", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "None"),
                    new FieldListItemMetadata("2", "Serial numbers"),
                    new FieldListItemMetadata("3", "Lots")
                }
            },
            new FieldMetadata("I_vLOTTYPE", "Lot type", FieldType.Text, false),
            new FieldMetadata("I_vLOTEXPWARN", "Lot expire warning", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "No warning"),
                    new FieldListItemMetadata("1", "Warnings enabled")
                }
            },
            new FieldMetadata("I_vLOTEXPWARNDAYS", "Lot expire warning days", FieldType.Integer, false),
            new FieldMetadata("I_vKPERHIST", "Keep period history", FieldType.Checkbox, false),
            new FieldMetadata("I_vKPTRXHST", "Keep trx history", FieldType.Checkbox, false),
            new FieldMetadata("I_vKPCALHST", "Keep calendar history", FieldType.Checkbox, false),
            new FieldMetadata("I_vKPDSTHST", "Keep distribution history", FieldType.Checkbox, false),
            new FieldMetadata("I_vALWBKORD", "Allow back orders", FieldType.Checkbox, false),
            new FieldMetadata("I_vITMGEDSC", "Item generic description", FieldType.Text, false),
            new FieldMetadata("I_vTAXOPTNS", "Tax options", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Taxable"),
                    new FieldListItemMetadata("2", "Nontaxable")
                }
            },
            new FieldMetadata("I_vITMTSHID", "Item tax schedule ID", FieldType.Text, false),
            new FieldMetadata("I_vPurchase_Tax_Options", "Purchase tax options", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Taxable"),
                    new FieldListItemMetadata("2", "Nontaxable"),
                    new FieldListItemMetadata("3", "Base on vendor")
                }
            },
            new FieldMetadata("I_vPurchase_Item_Tax_Schedu", "Purchase tax schedule ID", FieldType.Text, false),
            new FieldMetadata("I_vUOMSCHDL", "U of m schedule", FieldType.Text, false),
            new FieldMetadata("I_vVCTNMTHD", "Valuation method", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "FIFO perpetual"),
                    new FieldListItemMetadata("2", "LIFO perpetual"),
                    new FieldListItemMetadata("3", "Average perpetual"),
                    new FieldListItemMetadata("4", "FIFO periodic"),
                    new FieldListItemMetadata("5", "LIFO periodic")
                }
            },
            new FieldMetadata("I_vUSCATVLS_1", "User category values[1]", FieldType.Text, false),
            new FieldMetadata("I_vUSCATVLS_2", "User category values[2]", FieldType.Text, false),
            new FieldMetadata("I_vUSCATVLS_3", "User category values[3]", FieldType.Text, false),
            new FieldMetadata("I_vUSCATVLS_4", "User category values[4]", FieldType.Text, false),
            new FieldMetadata("I_vUSCATVLS_5", "User category values[5]", FieldType.Text, false),
            new FieldMetadata("I_vUSCATVLS_6", "User category values[6]", FieldType.Text, false),
            new FieldMetadata("I_vDECPLQTY", "Decimal places qtys", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "0"),
                    new FieldListItemMetadata("2", "1"),
                    new FieldListItemMetadata("3", "2"),
                    new FieldListItemMetadata("4", "3"),
                    new FieldListItemMetadata("5", "4"),
                    new FieldListItemMetadata("6", "5")
                }
            },
            new FieldMetadata("I_vInventory_Acct", "Inventory account", FieldType.Text, false),
            new FieldMetadata("I_vInventory_Offset_Acct", "Inventory offset account", FieldType.Text, false),
            new FieldMetadata("I_vCost_of_Goods_Sold_Acct", "Cost of goods sold account", FieldType.Text, false),
            new FieldMetadata("I_vSales_Acct", "Sales account", FieldType.Text, false),
            new FieldMetadata("I_vMarkdowns_Acct", "Markdowns account", FieldType.Text, false),
            new FieldMetadata("I_vSales_Returns_Acct", "Sales returns account", FieldType.Text, false),
            new FieldMetadata("I_vIn_Use_Acct", "In use account", FieldType.Text, false),
            new FieldMetadata("I_vIn_Service_Acct", "In service account", FieldType.Text, false),
            new FieldMetadata("I_vDamaged_Acct", "Damaged account", FieldType.Text, false),
            new FieldMetadata("I_vVariance_Acct", "Variance account", FieldType.Text, false),
            new FieldMetadata("I_vDrop_Ship_Items_Acct", "Drop ship items account", FieldType.Text, false),
            new FieldMetadata("I_vPurchase_Price_Variance_Acct", "Purchase price variance account", FieldType.Text, false),
            new FieldMetadata("I_vUnrealized_Purchase_Price_Variance_Acct", "Unrealized purchase price variance account", FieldType.Text, false),
            new FieldMetadata("I_vInventory_Returns_Acct", "Inventory returns account", FieldType.Text, false),
            new FieldMetadata("I_vAssembly_Variance_Acct", "Assembly variance account", FieldType.Text, false),
            new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.Text, false),
            new FieldMetadata("I_vPriceGroup", "Price group", FieldType.Text, false),
            new FieldMetadata("I_vPRICMTHD", "Price method", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Currency amount"),
                    new FieldListItemMetadata("2", "Percentage of list price"),
                    new FieldListItemMetadata("3", "Percentage mark-up of current cost"),
                    new FieldListItemMetadata("4", "Percentage mark-up of standard cost"),
                    new FieldListItemMetadata("5", "Percentage margin of current cost"),
                    new FieldListItemMetadata("6", "Percentage margin of standard cost")
                }
            },
            new FieldMetadata("I_vRevalue_Inventory", "Revalue inventory", FieldType.Checkbox, false),
            new FieldMetadata("I_vTolerance_Percentage", "Tolerance percentage", FieldType.Integer, false),
            new FieldMetadata("I_vUseQtyOverageTolerance", "Use quantity overage tolerance", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Do not use"),
                    new FieldListItemMetadata("1", "Use")
                }
            },
            new FieldMetadata("I_vUseQtyShortageTolerance", "Use quantity shortage tolerance", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Do not use"),
                    new FieldListItemMetadata("1", "Use")
                }
            },
            new FieldMetadata("I_vQtyOverTolerancePercent", "Quantity over tolerance percent", FieldType.Integer, false),
            new FieldMetadata("I_vQtyShortTolerancePercent", "Quantity short tolerance percent", FieldType.Integer, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
        };
    }
    #endregion
    
    #endregion
}
