/*
 * Builds the metadata for employee expense header actions: a definition saying what runs for an
 * add and for a note, and the field list a caller sees for each. The add definition is just a name
 * handed to ActionDefinition. The note definition is script text that
 * ModuleHelper.GetNoteActionScript produces from an identifier, the two key field names and the
 * NOTEINDX column name. PaEmployeeExpenseNoteAction calls GetNoteActionFields and
 * GetNoteActionDefinition. Each method builds new objects on every call, so nothing is shared
 * between calls and no call order is needed.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

/// <summary>
/// Static and internal, so only this assembly reaches these builders. Every method returns newly
/// built lists and definitions, so a caller may change what it gets back without affecting any
/// later call.
/// </summary>
internal static class PaEmployeeExpenseCompositeDefinitions
{
    /// <summary>
    /// Built with the constructor that takes only a name. Unlike GetNoteActionDefinition it sets
    /// neither Script nor Type, so both keep whatever that constructor gives them.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition() =>
        new ActionDefinition("taPAEmpExpenseHdrInsert");

    /// <summary>
    /// Produces the definition that PaEmployeeExpenseNoteAction returns from GetDefinition. The
    /// script text itself comes from ModuleHelper; this method only chooses the identifier, the key
    /// fields and the note index column.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // Key field names, in this order, handed to the script builder. They are the same two
        // names GetNoteActionFields marks required, so a note request that fills its required
        // fields carries a value for every key. Renaming one here without the matching field
        // entry, or the reverse, puts the two out of step.
        var uniqueKeyFields = new List<string>
        {
            "PAertrxtype",
            "PAerdocnumber"
        };

        // Script and Type are set together so the definition is marked as a script. Setting only
        // the script text would leave Type at whatever the parameterless constructor sets.
        var definition = new ActionDefinition
        {
            Script = ModuleHelper.GetNoteActionScript("PA10500", uniqueKeyFields, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };

        return definition;
    }

    /// <summary>
    /// Builds the field list for the header add action. Nine entries are marked Required:
    /// transaction type, document number, document date, batch number, employee ID, address ID,
    /// start date, end date and currency ID. Every other field is optional, and all entries pass
    /// false as the fourth constructor argument.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // The returned list keeps this order. List fields pair a number with a label, e.g.
        // RATEEXPR 5 is Monthly and 9 is None. Most lists count from 1, but TRXDTDEF, RTCLCMTD,
        // PRVDSLMT and DATELMTS count from 0, so 0 there is a real choice, such as Exact date or
        // Unlimited. XCHGRATE is the only field that sets DecimalPlaces, to 5; the other DECIMAL
        // fields, PATQTY and RATEVARC, do not set it.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("PAertrxtype", "Transaction type", FieldType.LISTITEM, false)
            {
                // Transaction type accepts 1 for Standard or 2 for Referenced. GetNoteActionFields
                // and both field lists in PaEmployeeExpenseLineCompositeDefinitions repeat this
                // pair, so a change to the choices belongs in all four places.
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced")
                }
            },
            new FieldMetadata("PAerdocnumber", "Employee expense document number", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("PADOCDT", "Document date", FieldType.DATE, false) { Required = true },
            new FieldMetadata("BACHNUMB", "Batch number", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("EMPLOYID", "Employee ID", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("PAVENADDRESSID", "Address ID", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("PAStartDate", "Start date", FieldType.DATE, false) { Required = true },
            new FieldMetadata("PAEnDate", "End date", FieldType.DATE, false) { Required = true },
            new FieldMetadata("CURNCYID", "Currency ID", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("USERID", "User ID", FieldType.TEXT, false),
            new FieldMetadata("PAREFNO", "Reference document number", FieldType.TEXT, false),
            new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.TEXT, false),
            new FieldMetadata("PAUD1", "User defined 1", FieldType.TEXT, false),
            new FieldMetadata("PAUD2", "User defined 2", FieldType.TEXT, false),
            new FieldMetadata("PAreptsuff", "Reporting suffix", FieldType.TEXT, false),
            new FieldMetadata("PACOMM", "Comment", FieldType.TEXT, false),
            new FieldMetadata("PATQTY", "Quantity", FieldType.DECIMAL, false),
            new FieldMetadata("PAREIMBURSTAXAMT", "Reimbursable tax amount", FieldType.MONEY, false),
            new FieldMetadata("BKTPURAM", "Backout purchases amount", FieldType.MONEY, false),
            new FieldMetadata("PATACRV", "Total accrued revenues", FieldType.MONEY, false),
            new FieldMetadata("TRDISAMT", "Trade discount amount", FieldType.MONEY, false),
            new FieldMetadata("PAFreight_Taxable_P", "Freight taxable - purchase", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Nontaxable"),
                    new FieldListItemMetadata(3, "Base on vendor")
                }
            },
            new FieldMetadata("FRTSCHID", "Freight schedule ID", FieldType.TEXT, false),
            new FieldMetadata("FRTAMNT", "Freight amount", FieldType.MONEY, false),
            new FieldMetadata("FRTTXAMT", "Freight tax amount", FieldType.MONEY, false),
            new FieldMetadata("PAMisc_Taxable_P", "Misc taxable - purchase", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Nontaxable"),
                    new FieldListItemMetadata(3, "Base on vendor")
                }
            },
            new FieldMetadata("MSCSCHID", "Miscellaneous schedule ID", FieldType.TEXT, false),
            new FieldMetadata("MSCCHAMT", "Miscellaneous charges amount", FieldType.MONEY, false),
            new FieldMetadata("MSCTXAMT", "Miscellaneous tax amount", FieldType.MONEY, false),
            new FieldMetadata("DOCAMNT", "Document amount", FieldType.MONEY, false),
            new FieldMetadata("TEN99AMNT", "1099 amount", FieldType.MONEY, false),
            new FieldMetadata("UN1099AM", "Unapplied 1099 amount", FieldType.MONEY, false),
            new FieldMetadata("CASHAMNT", "Cash amount", FieldType.MONEY, false),
            new FieldMetadata("CAMCBKID", "Cash amount checkbook ID", FieldType.TEXT, false),
            new FieldMetadata("CDOCNMBR", "Cash document number", FieldType.TEXT, false),
            new FieldMetadata("CAMTDATE", "Cash amount date", FieldType.DATE, false),
            new FieldMetadata("CAMPMTNM", "Cash amount payment number", FieldType.TEXT, false),
            new FieldMetadata("CHRGAMNT", "Charge amount", FieldType.MONEY, false),
            new FieldMetadata("CHEKAMNT", "Check amount", FieldType.MONEY, false),
            new FieldMetadata("CHEKNMBR", "Check number", FieldType.TEXT, false),
            new FieldMetadata("CHEKDATE", "Check date", FieldType.DATE, false),
            new FieldMetadata("CAMPYNBR", "Check amount payment number", FieldType.TEXT, false),
            new FieldMetadata("CHAMCBID", "Check amount checkbook ID", FieldType.TEXT, false),
            new FieldMetadata("CARDNAME", "Card name", FieldType.TEXT, false),
            new FieldMetadata("CRCRDAMT", "Credit card amount", FieldType.MONEY, false),
            new FieldMetadata("CRCARDDT", "Credit card date", FieldType.DATE, false),
            new FieldMetadata("CCAMPYNM", "Credit card amount payment number", FieldType.TEXT, false),
            new FieldMetadata("CCRCTNUM", "Credit card receipt number", FieldType.TEXT, false),
            new FieldMetadata("TAXSCHID", "Tax schedule ID", FieldType.TEXT, false),
            new FieldMetadata("TAXAMNT", "Tax amount", FieldType.MONEY, false),
            new FieldMetadata("BCKTXAMT", "Backout tax amount", FieldType.MONEY, false),
            new FieldMetadata("PAReimbursableAmount", "Reimbursable amount", FieldType.MONEY, false),
            new FieldMetadata("PAPD", "Post date", FieldType.DATE, false),
            new FieldMetadata("PApostoDynPM", "Post to payables management", FieldType.BOOLEAN, false),
            new FieldMetadata("Tax_Date", "Tax date", FieldType.DATE, false),
            new FieldMetadata("TaxInvRecvd", "Tax invoice received", FieldType.BOOLEAN, false),
            new FieldMetadata("TaxInvReqd", "Tax invoice required", FieldType.BOOLEAN, false),
            new FieldMetadata("USINGHEADERLEVELTAXES", "Using header level taxes", FieldType.BOOLEAN, false),
            new FieldMetadata("XCHGRATE", "Exchange rate", FieldType.DECIMAL, false) { DecimalPlaces = 5 },
            new FieldMetadata("RATETPID", "Rate type ID", FieldType.TEXT, false),
            new FieldMetadata("EXPNDATE", "Expiration date", FieldType.DATE, false),
            new FieldMetadata("EXCHDATE", "Exchange date", FieldType.DATE, false),
            new FieldMetadata("EXGTBDSC", "Exchange table description", FieldType.TEXT, false),
            new FieldMetadata("EXTBLSRC", "Exchange table source", FieldType.TEXT, false),
            new FieldMetadata("RATEEXPR", "Rate expiration", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Daily"),
                    new FieldListItemMetadata(2, "Weekly"),
                    new FieldListItemMetadata(3, "Bi-Weekly"),
                    new FieldListItemMetadata(4, "Semi-Monthly"),
                    new FieldListItemMetadata(5, "Monthly"),
                    new FieldListItemMetadata(6, "Quarterly"),
                    new FieldListItemMetadata(7, "Annually"),
                    new FieldListItemMetadata(8, "Miscellaneous"),
                    new FieldListItemMetadata(9, "None")
                }
            },
            new FieldMetadata("DYSTINCR", "Days to increment", FieldType.INTEGER, false),
            new FieldMetadata("RATEVARC", "Rate variance", FieldType.DECIMAL, false),
            new FieldMetadata("TRXDTDEF", "Trx date default", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Exact date"),
                    new FieldListItemMetadata(1, "Next date"),
                    new FieldListItemMetadata(2, "Previous date")
                }
            },
            new FieldMetadata("RTCLCMTD", "Rate calculation method", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Multiply"),
                    new FieldListItemMetadata(2, "Divide")
                }
            },
            new FieldMetadata("PRVDSLMT", "Previous days limits", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Unlimited"),
                    new FieldListItemMetadata(1, "Limited")
                }
            },
            new FieldMetadata("DATELMTS", "Date limits", FieldType.LISTITEM, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Unlimited"),
                    new FieldListItemMetadata(1, "Limited")
                }
            },
            new FieldMetadata("TIME1", "Exchange time", FieldType.TIME, false),
            new FieldMetadata("PDK_EE_No", "PDK EE number", FieldType.TEXT, false)
        };

        // Wrapped in a FieldMetadataResponse so callers read the list through Fields; the action
        // classes pass on only that list.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Field list for the header note action: the two key fields, both required, then the optional
    /// Note text and the Append and AddDate flags. Only the key fields are required, so a request
    /// may leave out the note text itself.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("PAertrxtype", "Transaction type", FieldType.LISTITEM, false)
            {
                // Required here as in the add list, since transaction type is the first of the two
                // keys passed to the note script in GetNoteActionDefinition.
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Standard"),
                    new FieldListItemMetadata(2, "Referenced")
                }
            },
            new FieldMetadata("PAerdocnumber", "Employee expense document number", FieldType.TEXT, false) { Required = true },
            new FieldMetadata("Note", "Note", FieldType.NOTE, false),
            new FieldMetadata("Append", "Append to existing note", FieldType.BOOLEAN, false),
            new FieldMetadata("AddDate", "Add date and time", FieldType.BOOLEAN, false)
        };

        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }
}
