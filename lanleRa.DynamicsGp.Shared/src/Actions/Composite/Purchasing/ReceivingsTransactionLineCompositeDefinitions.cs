/*
 * Describes adding one line to a purchase receipt through an ActionDefinition named
 * taPopRcptLineInsert and the list of fields that a line accepts. Both methods build new objects
 * on each call and share no state, so they can be called in any order.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// Defines only an add action for lines, with no note action. A comment on a line can instead be
/// given through CMMTTEXT, which is a Note-typed field in the add list.
/// </summary>
internal static class ReceivingsTransactionLineCompositeDefinitions {
    /// <summary>
    /// Unlike the header add action, which uses the parameterless constructor, this definition is
    /// given an explicit name string.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition() {
        return new ActionDefinition("taPopRcptLineInsert");
    }

    /// <summary>
    /// Exactly five fields are Required: POPTYPE, POPRCTNM, VENDORID, UNITCOST and QTYSHPPD.
    /// POPRCTNM, VENDORID, ACTLSHIP, AUTOCOST, TAXAMNT, CURNCYID and receiptdate reuse identifiers
    /// that the header field list also defines.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields() {
        var response = new FieldMetadataResponse {
            Fields = [
                new FieldMetadata("POPTYPE", "POP type", FieldType.Dropdown) {
                    // Here POPTYPE lists 1 Shipment, 2 Invoice and 3 Shipment/invoice, while the
                    // header's POPTYPE lists 1 Standard and 3 Blanket. The same identifier carries
                    // a separate set of choices in each action, so an edit to one list does not
                    // carry over to the other.
                    Required = true,
                    ListItems = [
                        new FieldListItemMetadata(1, "Shipment"), new FieldListItemMetadata(2, "Invoice"),
                        new FieldListItemMetadata(3, "Shipment/invoice")
                    ]
                },
                new FieldMetadata("POPRCTNM", "POP receipt number", FieldType.String) { Required = true },
                new FieldMetadata("PONUMBER", "PO number", FieldType.String),
                new FieldMetadata("ITEMNMBR", "Item number", FieldType.String),
                new FieldMetadata("ITEMDESC", "Item description", FieldType.String),
                new FieldMetadata("VENDORID", "Vendor ID", FieldType.String) { Required = true },
                new FieldMetadata("RCPTLNNM", "Receipt line number", FieldType.Number),
                new FieldMetadata("VNDITNUM", "Vendor item number", FieldType.String),
                new FieldMetadata("VNDITDSC", "Vendor item description", FieldType.String),
                new FieldMetadata("ACTLSHIP", "Actual ship date", FieldType.Date),
                new FieldMetadata("INVINDX", "Inventory index", FieldType.Number),
                new FieldMetadata("InventoryAccount", "Inventory account", FieldType.String),
                new FieldMetadata("UOFM", "U of M", FieldType.String),
                new FieldMetadata("UNITCOST", "Unit cost", FieldType.Decimal) { Required = true },
                new FieldMetadata("EXTDCOST", "Extended cost", FieldType.Decimal),
                new FieldMetadata("NONINVEN", "Non-inventoried item", FieldType.Bool),
                new FieldMetadata("JOBNUMBR", "Job number", FieldType.String),
                new FieldMetadata("BOLPRONUMBER", "BOL_PRO number", FieldType.String),
                new FieldMetadata("QTYSHPPD", "Quantity shipped", FieldType.Fixed) { Required = true },
                new FieldMetadata("QTYINVCD", "Quantity invoiced", FieldType.Fixed),
                new FieldMetadata("AUTOCOST", "Auto fill cost based on PO", FieldType.Bool),
                new FieldMetadata("Purchase_IV_Item_Taxable", "Purchase IV item taxable", FieldType.Dropdown) {
                    ListItems = [
                        new FieldListItemMetadata(1, "Taxable"), new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on customers")
                    ]
                },
                new FieldMetadata("Purchase_Item_Tax_Schedu", "Purchase item tax schedule ID", FieldType.String),
                new FieldMetadata("Purchase_Site_Tax_Schedu", "Purchase site tax schedule ID", FieldType.String),
                new FieldMetadata("TAXAMNT", "Tax amount", FieldType.Decimal),
                new FieldMetadata("Landed_Cost_Group_ID", "Landed cost group ID", FieldType.String),
                new FieldMetadata("LOCNCODE", "Location code", FieldType.String),
                new FieldMetadata("POLNENUM", "PO line number", FieldType.Number),
                new FieldMetadata("receiptdate", "Receipt date", FieldType.Date),
                new FieldMetadata("CURNCYID", "Currency ID", FieldType.String),
                new FieldMetadata("ProjNum", "Project number", FieldType.String),
                new FieldMetadata("CostCatID", "Cost category ID", FieldType.String),
                new FieldMetadata("AutoAssignBin", "Auto assign bin", FieldType.Bool),
                new FieldMetadata("CMMTTEXT", "Comment", FieldType.Note)
            ]
        };
        // QTYSHPPD and QTYINVCD are Fixed fields with no DecimalPlaces set, and EXTDCOST is an
        // optional Decimal next to the required UNITCOST. The response is built fresh on each
        // call.
        return response;
    }
}
