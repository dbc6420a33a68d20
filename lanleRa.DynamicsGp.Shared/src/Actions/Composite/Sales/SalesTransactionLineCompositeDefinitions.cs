/*
 * Describes, as fixed data, the input fields and action definitions for adding, updating and
 * deleting a sales transaction line. Three field methods each build a list of FieldMetadata
 * entries and wrap it in a FieldMetadataResponse. Each entry carries a key, a label, a FieldType,
 * a Required flag and, for ListValue fields, its allowed codes. Three definition methods return
 * ActionDefinition objects that name the procedure to run and declare default values and child
 * actions. Nothing is shared between calls: every call builds new objects, so a caller can change
 * a returned list without affecting any later call.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Keys are plain strings that must match exactly wherever they recur. SOPTYPE, SOPNUMBE, LNITMSEQ
/// and UpdateIfExists appear both in the field lists and in the definition default values, so
/// renaming a key in one place needs the same change in the others.
/// </summary>
internal static class SalesTransactionLineCompositeDefinitions
{
    /// <summary>
    /// Builds the field list for adding a line. Four fields are marked Required: SOPTYPE, SOPNUMBE,
    /// CUSTNMBR and ITEMNMBR. LNITMSEQ is optional here and sits further down the list. This list
    /// also ends with an optional Boolean UpdateIfExists field, which the update list does not
    /// offer. Any field without a Required initializer keeps whatever default FieldMetadata gives
    /// it.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // In each ListItems block, the integer is the code tied to the label beside it. For
        // example, choosing "Invoice" for SOPTYPE corresponds to code 3, and choosing "Back order
        // balance" for QtyShrtOpt corresponds to code 4. Each block lists the full set of choices
        // offered for that field, in the order written. Adding or renumbering a choice changes the
        // codes callers can send, so keep the add and update lists in step.
        var fields = new List<FieldMetadata>
        {
            new("SOPTYPE", "SOP type", FieldType.ListValue, false) { Required = true, ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Quote"),
                new(2, "Order"),
                new(3, "Invoice"),
                new(4, "Return"),
                new(5, "Back order"),
                new(6, "Fulfillment order")
            } },
            new("SOPNUMBE", "SOP number", FieldType.String, false) { Required = true },
            new("CUSTNMBR", "Customer number", FieldType.String, false) { Required = true },
            new("DOCDATE", "Document date", FieldType.Date, false),
            new("USERDATE", "User date", FieldType.Date, false),
            new("LOCNCODE", "Site ID", FieldType.String, false),
            new("ITEMNMBR", "Item number", FieldType.String, false) { Required = true },
            new("AutoAssignBin", "Use default bin", FieldType.Boolean, false),
            new("UNITPRCE", "Unit price", FieldType.Decimal, false),
            new("XTNDPRCE", "Extended price", FieldType.Decimal, false),
            new("QUANTITY", "Quantity", FieldType.Decimal, false),
            new("MRKDNAMT", "Markdown amount", FieldType.Decimal, false),
            new("MRKDNPCT", "Markdown percentage", FieldType.Percent, false),
            new("COMMNTID", "Comment ID", FieldType.String, false),
            new("COMMENT_1", "Comment 1", FieldType.String, false),
            new("COMMENT_2", "Comment 2", FieldType.String, false),
            new("COMMENT_3", "Comment 3", FieldType.String, false),
            new("COMMENT_4", "Comment 4", FieldType.String, false),
            new("UNITCOST", "Unit cost", FieldType.Decimal, false),
            new("PRCLEVEL", "Price level", FieldType.String, false),
            new("ITEMDESC", "Item description", FieldType.String, false),
            new("TAXAMNT", "Tax amount", FieldType.Decimal, false),
            new("QTYONHND", "Quantity on hand", FieldType.Integer, false),
            new("QTYRTRND", "Quantity returned", FieldType.Integer, false),
            new("QTYINUSE", "Quantity in use", FieldType.Integer, false),
            new("QTYINSVC", "Quantity in service", FieldType.Integer, false),
            new("QTYDMGED", "Quantity damaged", FieldType.Integer, false),
            new("NONINVEN", "Non inventoried item", FieldType.Boolean, false),
            new("LNITMSEQ", "Line item sequence", FieldType.Long, false),
            new("DROPSHIP", "Drop ship", FieldType.Boolean, false),
            new("QTYTBAOR", "Quantity to back order", FieldType.Integer, false),
            new("DOCID", "Document ID", FieldType.String, false),
            new("SALSTERR", "Sales territory ID", FieldType.String, false),
            new("SLPRSNID", "Salesperson ID", FieldType.String, false),
            new("ITMTSHID", "Item tax schedule ID", FieldType.String, false),
            new("IVITMTXB", "IV item taxable", FieldType.ListValue, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Taxable"),
                    new(2, "Nontaxable"),
                    new(3, "Base on customers")
                }
            },
            new("TAXSCHID", "Tax schedule ID", FieldType.String, false),
            new("PRSTADCD", "Primary ship to address code", FieldType.String, false),
            new("ShipToName", "Ship to name", FieldType.String, false),
            new("CNTCPRSN", "Contact person", FieldType.String, false),
            new("ADDRESS1", "Address 1", FieldType.String, false),
            new("ADDRESS2", "Address 2", FieldType.String, false),
            new("ADDRESS3", "Address 3", FieldType.String, false),
            new("CITY", "City", FieldType.String, false),
            new("STATE", "State", FieldType.String, false),
            new("ZIPCODE", "ZIP code", FieldType.String, false),
            new("COUNTRY", "Country", FieldType.String, false),
            new("PHONE1", "Phone 1", FieldType.String, false),
            new("PHONE2", "Phone 2", FieldType.String, false),
            new("PHONE3", "Phone 3", FieldType.String, false),
            new("FAXNUMBR", "Fax number", FieldType.String, false),
            new("Print_Phone_NumberGB", "Print phone/fax number", FieldType.ListValue, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, "Do not print"),
                    new(1, "Phone 1"),
                    new(2, "Phone 2"),
                    new(3, "Phone 3"),
                    new(4, "Fax")
                }
            },
            new("EXCEPTIONALDEMAND", "Exceptional demand", FieldType.Boolean, false),
            new("ReqShipDate", "Requested ship date", FieldType.Date, false),
            new("FUFILDAT", "Fulfillment date", FieldType.Date, false),
            new("ACTLSHIP", "Actual ship date", FieldType.Date, false),
            new("SHIPMTHD", "Shipping method", FieldType.String, false),
            new("INVINDX", "Inventory account number", FieldType.String, false),
            new("CSLSINDX", "COGS account number", FieldType.String, false),
            new("SLSINDX", "Sales account number", FieldType.String, false),
            new("MKDNINDX", "Markdown account number", FieldType.String, false),
            new("RTNSINDX", "Returns account number", FieldType.String, false),
            new("INUSINDX", "In use account number", FieldType.String, false),
            new("INSRINDX", "In service account number", FieldType.String, false),
            new("DMGDINDX", "Damaged account number", FieldType.String, false),
            new("AUTOALLOCATESERIAL", "Auto-allocate serial numbers", FieldType.Boolean, false),
            new("AUTOALLOCATELOT", "Auto-allocate lot numbers", FieldType.Boolean, false),
            new("QTYCANCE", "Quantity cancelled", FieldType.Integer, false),
            new("QTYFULFI", "Quantity fulfilled", FieldType.Integer, false),
            new("ALLOCATE", "Allocate quantities", FieldType.Integer, false),
            new("RecreateDist", "Recalculate distributions", FieldType.Boolean, false),
            new("QUOTEQTYTOINV", "Quote quantity to invoice", FieldType.Integer, false),
            new("TOTALQTY", "Total quantity", FieldType.Integer, false),
            new("CMMTTEXT", "Comment", FieldType.Multiline, false),
            new("KitCompMan", "Manually adding kit components", FieldType.Boolean, false),
            new("DEFPRICING", "Default unit price", FieldType.Boolean, false),
            new("DEFEXTPRICE", "Default extended price", FieldType.Boolean, false),
            new("CURNCYID", "Currency ID", FieldType.String, false),
            new("UOFM", "U of M", FieldType.String, false),
            new("IncludePromo", "Include extended pricing promotion", FieldType.Boolean, false),
            new("CKCreditLimit", "Check credit limit", FieldType.Boolean, false),
            new("QtyShrtOpt", "Quantity shortage option", FieldType.ListValue, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Sell balance"),
                    new(2, "Override shortage"),
                    new(3, "Back order all"),
                    new(4, "Back order balance"),
                    new(5, "Cancel all"),
                    new(6, "Cancel balance")
                }
            },
            new("RECREATETAXES", "Recalculate taxes", FieldType.Boolean, false),
            new("RECREATECOMM", "Recalculate commissions", FieldType.Boolean, false),
            new("UpdateIfExists", "Update if exists", FieldType.Boolean, false)
        };

        // The response wraps only the Fields list. A fresh list is built on every call, so changes
        // a caller makes to one result never leak into the next.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Builds the field list for updating a line. It repeats the add list with two differences.
    /// First, LNITMSEQ moves up next to the key fields and is marked Required, so an update needs
    /// SOPTYPE, SOPNUMBE, CUSTNMBR, LNITMSEQ and ITEMNMBR. Second, the UpdateIfExists field is
    /// dropped, because GetUpdateActionDefinition supplies that value as a constant instead. Any
    /// change to a shared entry must be made in both this method and GetAddActionFields, since the
    /// two lists are written out separately.
    /// </summary>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Four fields here are ListValue: SOPTYPE, IVITMTXB, Print_Phone_NumberGB and QtyShrtOpt.
        // Print_Phone_NumberGB is the only one whose codes start at 0, with 0 meaning "Do not
        // print" and 4 meaning "Fax". The other three start their codes at 1.
        var fields = new List<FieldMetadata>
        {
            new("SOPTYPE", "SOP type", FieldType.ListValue, false) { Required = true, ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Quote"),
                new(2, "Order"),
                new(3, "Invoice"),
                new(4, "Return"),
                new(5, "Back order"),
                new(6, "Fulfillment order")
            } },
            new("SOPNUMBE", "SOP number", FieldType.String, false) { Required = true },
            new("CUSTNMBR", "Customer number", FieldType.String, false) { Required = true },
            new("LNITMSEQ", "Line item sequence", FieldType.Long, false) { Required = true },
            new("DOCDATE", "Document date", FieldType.Date, false),
            new("USERDATE", "User date", FieldType.Date, false),
            new("LOCNCODE", "Site ID", FieldType.String, false),
            new("ITEMNMBR", "Item number", FieldType.String, false) { Required = true },
            new("AutoAssignBin", "Use default bin", FieldType.Boolean, false),
            new("UNITPRCE", "Unit price", FieldType.Decimal, false),
            new("XTNDPRCE", "Extended price", FieldType.Decimal, false),
            new("QUANTITY", "Quantity", FieldType.Decimal, false),
            new("MRKDNAMT", "Markdown amount", FieldType.Decimal, false),
            new("MRKDNPCT", "Markdown percentage", FieldType.Percent, false),
            new("COMMNTID", "Comment ID", FieldType.String, false),
            new("COMMENT_1", "Comment 1", FieldType.String, false),
            new("COMMENT_2", "Comment 2", FieldType.String, false),
            new("COMMENT_3", "Comment 3", FieldType.String, false),
            new("COMMENT_4", "Comment 4", FieldType.String, false),
            new("UNITCOST", "Unit cost", FieldType.Decimal, false),
            new("PRCLEVEL", "Price level", FieldType.String, false),
            new("ITEMDESC", "Item description", FieldType.String, false),
            new("TAXAMNT", "Tax amount", FieldType.Decimal, false),
            new("QTYONHND", "Quantity on hand", FieldType.Integer, false),
            new("QTYRTRND", "Quantity returned", FieldType.Integer, false),
            new("QTYINUSE", "Quantity in use", FieldType.Integer, false),
            new("QTYINSVC", "Quantity in service", FieldType.Integer, false),
            new("QTYDMGED", "Quantity damaged", FieldType.Integer, false),
            new("NONINVEN", "Non inventoried item", FieldType.Boolean, false),
            new("DROPSHIP", "Drop ship", FieldType.Boolean, false),
            new("QTYTBAOR", "Quantity to back order", FieldType.Integer, false),
            new("DOCID", "Document ID", FieldType.String, false),
            new("SALSTERR", "Sales territory ID", FieldType.String, false),
            new("SLPRSNID", "Salesperson ID", FieldType.String, false),
            new("ITMTSHID", "Item tax schedule ID", FieldType.String, false),
            new("IVITMTXB", "IV item taxable", FieldType.ListValue, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Taxable"),
                    new(2, "Nontaxable"),
                    new(3, "Base on customers")
                }
            },
            new("TAXSCHID", "Tax schedule ID", FieldType.String, false),
            new("PRSTADCD", "Primary ship to address code", FieldType.String, false),
            new("ShipToName", "Ship to name", FieldType.String, false),
            new("CNTCPRSN", "Contact person", FieldType.String, false),
            new("ADDRESS1", "Address 1", FieldType.String, false),
            new("ADDRESS2", "Address 2", FieldType.String, false),
            new("ADDRESS3", "Address 3", FieldType.String, false),
            new("CITY", "City", FieldType.String, false),
            new("STATE", "State", FieldType.String, false),
            new("ZIPCODE", "ZIP code", FieldType.String, false),
            new("COUNTRY", "Country", FieldType.String, false),
            new("PHONE1", "Phone 1", FieldType.String, false),
            new("PHONE2", "Phone 2", FieldType.String, false),
            new("PHONE3", "Phone 3", FieldType.String, false),
            new("FAXNUMBR", "Fax number", FieldType.String, false),
            new("Print_Phone_NumberGB", "Print phone/fax number", FieldType.ListValue, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, "Do not print"),
                    new(1, "Phone 1"),
                    new(2, "Phone 2"),
                    new(3, "Phone 3"),
                    new(4, "Fax")
                }
            },
            new("EXCEPTIONALDEMAND", "Exceptional demand", FieldType.Boolean, false),
            new("ReqShipDate", "Requested ship date", FieldType.Date, false),
            new("FUFILDAT", "Fulfillment date", FieldType.Date, false),
            new("ACTLSHIP", "Actual ship date", FieldType.Date, false),
            new("SHIPMTHD", "Shipping method", FieldType.String, false),
            new("INVINDX", "Inventory account number", FieldType.String, false),
            new("CSLSINDX", "COGS account number", FieldType.String, false),
            new("SLSINDX", "Sales account number", FieldType.String, false),
            new("MKDNINDX", "Markdown account number", FieldType.String, false),
            new("RTNSINDX", "Returns account number", FieldType.String, false),
            new("INUSINDX", "In use account number", FieldType.String, false),
            new("INSRINDX", "In service account number", FieldType.String, false),
            new("DMGDINDX", "Damaged account number", FieldType.String, false),
            new("AUTOALLOCATESERIAL", "Auto-allocate serial numbers", FieldType.Boolean, false),
            new("AUTOALLOCATELOT", "Auto-allocate lot numbers", FieldType.Boolean, false),
            new("QTYCANCE", "Quantity cancelled", FieldType.Integer, false),
            new("QTYFULFI", "Quantity fulfilled", FieldType.Integer, false),
            new("ALLOCATE", "Allocate quantities", FieldType.Integer, false),
            new("RecreateDist", "Recalculate distributions", FieldType.Boolean, false),
            new("QUOTEQTYTOINV", "Quote quantity to invoice", FieldType.Integer, false),
            new("TOTALQTY", "Total quantity", FieldType.Integer, false),
            new("CMMTTEXT", "Comment", FieldType.Multiline, false),
            new("KitCompMan", "Manually adding kit components", FieldType.Boolean, false),
            new("DEFPRICING", "Default unit price", FieldType.Boolean, false),
            new("DEFEXTPRICE", "Default extended price", FieldType.Boolean, false),
            new("CURNCYID", "Currency ID", FieldType.String, false),
            new("UOFM", "U of M", FieldType.String, false),
            new("IncludePromo", "Include extended pricing promotion", FieldType.Boolean, false),
            new("CKCreditLimit", "Check credit limit", FieldType.Boolean, false),
            new("QtyShrtOpt", "Quantity shortage option", FieldType.ListValue, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Sell balance"),
                    new(2, "Override shortage"),
                    new(3, "Back order all"),
                    new(4, "Back order balance"),
                    new(5, "Cancel all"),
                    new(6, "Cancel balance")
                }
            },
            new("RECREATETAXES", "Recalculate taxes", FieldType.Boolean, false),
            new("RECREATECOMM", "Recalculate commissions", FieldType.Boolean, false)
        };

        // Returns the same response shape as the add method, so callers can treat both results the
        // same way.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Builds the much shorter field list for deleting a line. Four fields are Required: SOPTYPE,
    /// SOPNUMBE, ITEMNMBR and DeleteType. No customer number is asked for. LNITMSEQ and CMPNTSEQ
    /// are both optional Long fields. DeleteType offers two codes: 1 for "Line" and 2 for
    /// "Component".
    /// </summary>
    public static FieldMetadataResponse GetDeleteActionFields()
    {
        // DeleteType sets Required and ListItems as separate lines inside its initializer block.
        // SOPTYPE sets both on a single line. The result is the same either way. RecreateDist
        // appears here as an optional Boolean, just as it does in the add and update lists.
        var fields = new List<FieldMetadata>
        {
            new("SOPTYPE", "SOP type", FieldType.ListValue, false) { Required = true, ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Quote"),
                new(2, "Order"),
                new(3, "Invoice"),
                new(4, "Return"),
                new(5, "Back order"),
                new(6, "Fulfillment order")
            } },
            new("SOPNUMBE", "SOP number", FieldType.String, false) { Required = true },
            new("ITEMNMBR", "Item number", FieldType.String, false) { Required = true },
            new("LNITMSEQ", "Line item sequence", FieldType.Long, false),
            new("RecreateDist", "Recreate distributions", FieldType.Boolean, false),
            new("CMPNTSEQ", "Component sequence", FieldType.Long, false),
            new("DeleteType", "Delete type", FieldType.ListValue, false)
            {
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Line"),
                    new(2, "Component")
                }
            }
        };

        // Wraps the delete fields in the same response type the other two field methods use.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Builds the composite definition for adding a line. The root action is "taSopLineIvcInsert"
    /// and is named "Line". It has four children, declared in this order: "taSopLot" (Lots),
    /// "taSopSerial" (SerialNumbers), "taSopDistribution" (Distributions) and "taSopCommissions"
    /// (Commissions). Every default value in this tree uses the Parent value type.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        // Each Parent default takes four arguments: the target field key, the Parent value type,
        // the string "Line", and the source field key. At the root, only SOPTYPE and SOPNUMBE are
        // declared, and each one names the same key as its source. For example, the SOPTYPE entry
        // points at "Line" and "SOPTYPE".
        return new ActionDefinition("taSopLineIvcInsert")
        {
            Name = "Line",
            DefaultValues = new List<ActionDefinitionDefaultValue>
            {
                new("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPTYPE"),
                new("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPNUMBE")
            },
            Children = new List<ActionDefinition>
            {
                new("taSopLot")
                {
                    // Every child declares the same three Parent defaults: SOPTYPE, SOPNUMBE and
                    // LNITMSEQ. Each one points at "Line" and at the matching key, and "Line"
                    // matches the Name given to the root. LNITMSEQ is declared for the children
                    // but not for the root. A new child added here should carry the same three
                    // entries. Renaming the root's Name means updating every "Line" string in
                    // these defaults as well.
                    Name = "Lots",
                    DefaultValues = new List<ActionDefinitionDefaultValue>
                    {
                        new("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPTYPE"),
                        new("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPNUMBE"),
                        new("LNITMSEQ", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "LNITMSEQ")
                    }
                },
                new("taSopSerial")
                {
                    Name = "SerialNumbers",
                    DefaultValues = new List<ActionDefinitionDefaultValue>
                    {
                        new("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPTYPE"),
                        new("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPNUMBE"),
                        new("LNITMSEQ", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "LNITMSEQ")
                    }
                },
                new("taSopDistribution")
                {
                    Name = "Distributions",
                    DefaultValues = new List<ActionDefinitionDefaultValue>
                    {
                        new("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPTYPE"),
                        new("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPNUMBE"),
                        new("LNITMSEQ", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "LNITMSEQ")
                    }
                },
                new("taSopCommissions")
                {
                    Name = "Commissions",
                    DefaultValues = new List<ActionDefinitionDefaultValue>
                    {
                        new("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPTYPE"),
                        new("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "SOPNUMBE"),
                        new("LNITMSEQ", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Line", "LNITMSEQ")
                    }
                }
            }
        };
    }

    /// <summary>
    /// Builds the definition for updating a line. It reuses the add procedure name
    /// "taSopLineIvcInsert" but sets no Name, no children and no Parent defaults. Its only default
    /// is UpdateIfExists, fixed to true. For this reason the update field list leaves
    /// UpdateIfExists out, and callers cannot change it. Lots, serial numbers, distributions and
    /// commissions are not declared as children here, so they are not part of the update composite
    /// as defined.
    /// </summary>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // This Constant default uses the three-argument form: the field key, the Constant value
        // type, and the value itself. The Parent defaults above use the four-argument form with a
        // parent name and a source key instead.
        return new ActionDefinition("taSopLineIvcInsert")
        {
            DefaultValues = new List<ActionDefinitionDefaultValue>
            {
                new("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true)
            }
        };
    }

    /// <summary>
    /// Builds the definition for deleting a line. It gives only the procedure name, with no Name,
    /// default values or children. Every input for a delete therefore comes from the fields
    /// described by GetDeleteActionFields.
    /// </summary>
    public static ActionDefinition GetDeleteActionDefinition()
    {
        // Only the procedure name is set here; all other ActionDefinition properties keep whatever
        // default values the type gives them.
        return new ActionDefinition("taSopLineDelete");
    }
}
