/*
 * Supplies the fixed building blocks for inventory transaction composite actions. There is one
 * definition and one field list for each of four inserts: transaction header, transaction line,
 * transfer header and transfer line. Notes get their own pair, made of a script-type definition
 * and a field list. Every method builds fresh objects on each call and keeps no state, so a caller
 * can change a returned list without affecting later calls. The Get...Definition and Get...Fields
 * methods form matching pairs. In the note pair, the identifier keys passed to the script helper
 * are the same two fields that the note field list marks as required.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Inventory;

/// <summary>
/// The class is internal, so only code in this assembly can call it, and it is static because every
/// member only builds and returns new objects.
/// </summary>
internal static class InventoryTransactionCompositeDefinitions
{
    public static ActionDefinition GetAddActionDefinition()
    {
        // The four insert definitions use the constructor that takes only a name. The note
        // definition below sets Script and Type through an initializer instead.
        return new("taIVTransactionHeaderInsert");
    }

    public static ActionDefinition GetAddLineActionDefinition()
    {
        return new("taIVTransactionLineInsert");
    }

    public static ActionDefinition GetAddTransferActionDefinition()
    {
        return new("taIVTransferHeaderInsert");
    }

    public static ActionDefinition GetAddTransferLineActionDefinition()
    {
        return new("taIVTransferLineInsert");
    }

    public static ActionDefinition GetNoteActionDefinition()
    {
        // DOCNUMBR and IVDOCTYP are the required keys in GetNoteActionFields, so renaming either
        // one here means renaming it there too. The note uses DOCNUMBR, while the add actions use
        // IVDOCNBR for the document number.
        List<string> identifierFields = ["DOCNUMBR", "IVDOCTYP"];

        // ModuleHelper builds the script from three inputs: the table name, the key list above and
        // the note index column. Type marks this definition as script-based, unlike the name-only
        // definitions above.
        return new()
        {
            Script = DynamicsGp.Shared.Helpers.ModuleHelper.GetNoteActionScript("IV10000", identifierFields, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };
    }

    public static FieldMetadataResponse GetAddActionFields()
    {
        // BACHNUMB, IVDOCNBR, IVDOCTYP and DOCDATE are required, and the four trailing fields are
        // optional. IVDOCTYP offers only value 1 (Adjustment) and value 2 (Variance).
        List<FieldMetadata> fields =
        [
            new FieldMetadata("BACHNUMB", "Batch number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("IVDOCNBR", "Document number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("IVDOCTYP", "Document type", Microservice.Shared.Enums.FieldType.Options, false)
            {
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(1, "Adjustment"),
                    new FieldListItemMetadata(2, "Variance")
                ]
            },
            new FieldMetadata("DOCDATE", "Document date", Microservice.Shared.Enums.FieldType.Date, false)
            {
                Required = true
            },
            new FieldMetadata("POSTTOGL", "Post to G/L", Microservice.Shared.Enums.FieldType.Bit, false),
            new FieldMetadata("MDFUSRID", "Modified user ID", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("PTDUSRID", "Posted user ID", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("POSTEDDT", "Posted date", Microservice.Shared.Enums.FieldType.Date, false)
        ];

        return new()
        {
            Fields = fields
        };
    }

    public static FieldMetadataResponse GetAddLineActionFields()
    {
        // The line repeats the header's IVDOCNBR and IVDOCTYP with the same two options, so a
        // change to the document type values has to be made in both lists. ITEMNMBR is the only
        // other required field. The account fields come in pairs by label: IVIVINDX goes with
        // InventoryAccount, and IVIVOFIX goes with InventoryAccountOffSet.
        List<FieldMetadata> fields =
        [
            new FieldMetadata("IVDOCNBR", "Document number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("IVDOCTYP", "Document type", Microservice.Shared.Enums.FieldType.Options, false)
            {
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(1, "Adjustment"),
                    new FieldListItemMetadata(2, "Variance")
                ]
            },
            new FieldMetadata("ITEMNMBR", "Item number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("Reason_Code", "Reason code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("LNSEQNBR", "Line sequence number", Microservice.Shared.Enums.FieldType.Integer, false),
            new FieldMetadata("UOFM", "U of M", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("TRXQTY", "Transaction quantity", Microservice.Shared.Enums.FieldType.Number, false),
            new FieldMetadata("UNITCOST", "Unit cost", Microservice.Shared.Enums.FieldType.Currency, false),
            new FieldMetadata("TRXLOCTN", "Transaction location", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("IVIVINDX", "Inventory account index", Microservice.Shared.Enums.FieldType.Integer, false),
            new FieldMetadata("InventoryAccount", "Inventory account number", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("IVIVOFIX", "Inventory offset account index", Microservice.Shared.Enums.FieldType.Integer, false),
            new FieldMetadata("InventoryAccountOffSet", "Inventory offset account number", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("OverrideQty", "Override quantity", Microservice.Shared.Enums.FieldType.Bit, false)
        ];

        return new()
        {
            Fields = fields
        };
    }

    public static FieldMetadataResponse GetAddTransferActionFields()
    {
        // Unlike GetAddActionFields, the transfer header has no IVDOCTYP field and none of the
        // user or posted-date fields. Only batch, document number and date are required, and
        // POSTTOGL is optional.
        List<FieldMetadata> fields =
        [
            new FieldMetadata("BACHNUMB", "Batch number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("IVDOCNBR", "Document number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("DOCDATE", "Document date", Microservice.Shared.Enums.FieldType.Date, false)
            {
                Required = true
            },
            new FieldMetadata("POSTTOGL", "Post to G/L", Microservice.Shared.Enums.FieldType.Bit, false)
        ];

        return new()
        {
            Fields = fields
        };
    }

    public static FieldMetadataResponse GetAddTransferLineActionFields()
    {
        // TRXLOCTN (the from location) and TRNSTLOC (the to location) are both required here,
        // whereas TRXLOCTN is optional on an ordinary transaction line. TRFQTYTY and TRTQTYTY are
        // optional and carry identical six-entry lists with values 0 to 5, so keep the two lists
        // in step.
        List<FieldMetadata> fields =
        [
            new FieldMetadata("IVDOCNBR", "Document number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("ITEMNMBR", "Item number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("Reason_Code", "Reason code", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("LNSEQNBR", "Line sequence number", Microservice.Shared.Enums.FieldType.Integer, false),
            new FieldMetadata("TRXQTY", "Transaction quantity", Microservice.Shared.Enums.FieldType.Number, false),
            new FieldMetadata("UOFM", "U of M", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("UNITCOST", "Unit cost", Microservice.Shared.Enums.FieldType.Currency, false),
            new FieldMetadata("TRXLOCTN", "Transfer from location", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("TRNSTLOC", "Transfer to location", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("TRFQTYTY", "Transfer from quantity type", Microservice.Shared.Enums.FieldType.Options, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "On hand"),
                    new FieldListItemMetadata(2, "Returned"),
                    new FieldListItemMetadata(3, "In use"),
                    new FieldListItemMetadata(4, "In service"),
                    new FieldListItemMetadata(5, "Damaged")
                ]
            },
            new FieldMetadata("TRTQTYTY", "Transfer to quantity type", Microservice.Shared.Enums.FieldType.Options, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "On hand"),
                    new FieldListItemMetadata(2, "Returned"),
                    new FieldListItemMetadata(3, "In use"),
                    new FieldListItemMetadata(4, "In service"),
                    new FieldListItemMetadata(5, "Damaged")
                ]
            },
            new FieldMetadata("IVIVINDX", "Inventory account index", Microservice.Shared.Enums.FieldType.Integer, false),
            new FieldMetadata("InventoryAccount", "Inventory account number", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("IVIVOFIX", "Inventory offset account index", Microservice.Shared.Enums.FieldType.Integer, false),
            new FieldMetadata("InventoryAccountOffSet", "Inventory offset account number", Microservice.Shared.Enums.FieldType.Text, false),
            new FieldMetadata("OverrideQty", "Override quantity", Microservice.Shared.Enums.FieldType.Bit, false)
        ];

        return new()
        {
            Fields = fields
        };
    }

    public static FieldMetadataResponse GetNoteActionFields()
    {
        // This list offers seven document types, values 1 to 7, while the add actions offer only
        // values 1 and 2. Only DOCNUMBR and IVDOCTYP are required, and Note, Append and AddDate
        // are optional.
        List<FieldMetadata> fields =
        [
            new FieldMetadata("DOCNUMBR", "Document number", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true
            },
            new FieldMetadata("IVDOCTYP", "Document type", Microservice.Shared.Enums.FieldType.Text, false)
            {
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(1, "Adjustment"),
                    new FieldListItemMetadata(2, "Variance"),
                    new FieldListItemMetadata(3, "Transfer"),
                    new FieldListItemMetadata(4, "Receipt"),
                    new FieldListItemMetadata(5, "Return"),
                    new FieldListItemMetadata(6, "Sale"),
                    new FieldListItemMetadata(7, "Bill of materials")
                ]
            },
            new FieldMetadata("Note", "Note", Microservice.Shared.Enums.FieldType.MultilineText, false),
            new FieldMetadata("Append", "Append to existing note", Microservice.Shared.Enums.FieldType.Bit, false),
            new FieldMetadata("AddDate", "Add date and time", Microservice.Shared.Enums.FieldType.Bit, false),
        ];

        return new()
        {
            Fields = fields
        };
    }
}
