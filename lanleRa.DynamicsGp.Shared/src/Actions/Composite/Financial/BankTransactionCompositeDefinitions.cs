/*
 * Supplies the fixed parts that the gl-bank-transaction add, void and note actions are built from.
 * Each action has one method returning its ActionDefinition and one returning its field list,
 * which callers read through FieldMetadataResponse.Fields. Every method builds a new object on
 * each call and keeps no state, so a caller may change a returned list without affecting later
 * calls. The add and void definitions are made from a name alone, while the note definition is a
 * script built by ModuleHelper. The note fields and that script share the CMRECNUM key, so the two
 * must change together.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Financial
{
    /// <summary>
    /// Static definitions for gl-bank-transaction composite actions
    /// </summary>
    internal static class BankTransactionCompositeDefinitions
    {
        /// <summary>
        /// Gets the add action definition
        /// </summary>
        public static ActionDefinition GetAddActionDefinition()
        {
            // Made from a single name string. No Type is assigned in this method, unlike
            // GetNoteActionDefinition, which sets Type to Script explicitly.
            return new ActionDefinition("taBRBankTransactionHeader");
        }

        /// <summary>
        /// Gets the void action definition
        /// </summary>
        public static ActionDefinition GetVoidActionDefinition()
        {
            // Same shape as the add definition: a name only, with no script or type set here. Its
            // inputs are described by GetVoidActionFields.
            return new ActionDefinition("taBRBankTransactionVoid");
        }

        /// <summary>
        /// Gets the note action definition
        /// </summary>
        public static ActionDefinition GetNoteActionDefinition()
        {
            // The only key field. GetNoteActionFields exposes CMRECNUM as its one required field,
            // so adding or renaming a key here needs a matching field there.
            var keyFields = new List<string>
            {
                "CMRECNUM"
            };

            // A script action rather than a procedure: the helper builds it against CM20200,
            // matching on the key fields and writing through NOTEINDX.
            return new ActionDefinition
            {
                Script = ModuleHelper.GetNoteActionScript("CM20200", keyFields, "NOTEINDX"),
                Type = ActionDefinition.ActionType.Script
            };
        }

        /// <summary>
        /// Gets the field definitions for the add action
        /// </summary>
        public static FieldMetadataResponse GetAddActionFields()
        {
            // The list order here is the order callers receive. Option, CHEKBKID, CMTrxNum and
            // TRXAMNT are the fields marked Required. Option takes code 1 or 2. CMTrxType (codes 3
            // to 6) and RcpType (codes 1 to 3) are separate lists, so one code means different
            // things per field: for example, 3 is Check under CMTrxType but Credit card under
            // RcpType. XCHGRATE is given five decimal places, and none of the exchange-rate fields
            // after it is required.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new FieldMetadata("Option", "Option", Microservice.Shared.Enums.FieldType.Combo, false) { Required = true, ListItems = new List<FieldListItemMetadata> { new(1, "Enter transaction"), new(2, "Enter receipt") } },
                    new FieldMetadata("CMTrxType", "CM transaction type", Microservice.Shared.Enums.FieldType.Combo, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(3, "Check"), new FieldListItemMetadata(4, "Withdrawl"), new FieldListItemMetadata(5, "Increase adjustment"), new FieldListItemMetadata(6, "Decrease adjustment") } },
                    new FieldMetadata("RcpType", "Receipt type", Microservice.Shared.Enums.FieldType.Combo, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Check"), new FieldListItemMetadata(2, "Cash"), new FieldListItemMetadata(3, "Credit card") } },
                    new FieldMetadata("TRXDATE", "Transaction date", Microservice.Shared.Enums.FieldType.Date, false),
                    new FieldMetadata("CHEKBKID", "Checkbook ID", Microservice.Shared.Enums.FieldType.Text) { Required = true },
                    new FieldMetadata("CURNCYID", "Currency ID", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("CMTrxNum", "CM transaction number", Microservice.Shared.Enums.FieldType.Text) { Required = true },
                    new FieldMetadata("CARDNAME", "Card name", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("paidtorcvdfrom", "Paid to / Received from", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("DSCRIPTN", "Description", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("TRXAMNT", "Transaction amount", Microservice.Shared.Enums.FieldType.Money) { Required = true },
                    new FieldMetadata("USERID", "User ID", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("GLPOSTDT", "GL posting date", Microservice.Shared.Enums.FieldType.Date, false),
                    new FieldMetadata("DistRef", "Distribution reference",Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("BACHNUMB", "Batch number", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("XCHGRATE", "Exchange rate", Microservice.Shared.Enums.FieldType.Decimal, false) { DecimalPlaces = 5 },
                    new FieldMetadata("RATETPID", "Rte type ID", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("EXPNDATE", "Expiration date", Microservice.Shared.Enums.FieldType.Date, false),
                    new FieldMetadata("EXCHDATE", "Exchange date", Microservice.Shared.Enums.FieldType.Date, false),
                    new FieldMetadata("EXGTBDSC", "Exchange table description", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("EXTBLSRC", "Exchange table source", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("RATEEXPR", "Rate expiration", Microservice.Shared.Enums.FieldType.Combo, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(1, "Daily"), new FieldListItemMetadata(2, "Weekly"), new FieldListItemMetadata(3, "Bi-Weekly"), new FieldListItemMetadata(4, "Semi-Monthly"), new FieldListItemMetadata(5, "Monthly"), new FieldListItemMetadata(6, "Quarterly"), new FieldListItemMetadata(7, "Annually"), new FieldListItemMetadata(8, "Miscellaneous"), new FieldListItemMetadata(9, "None") } },
                    new FieldMetadata("DYSTINCR", "Days to increment", Microservice.Shared.Enums.FieldType.Integer, false),
                    new FieldMetadata("RATEVARC", "Rate variance", Microservice.Shared.Enums.FieldType.Decimal, false),
                    new FieldMetadata("TRXDTDEF", "Trx date default", Microservice.Shared.Enums.FieldType.Combo, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(0, "Exact date"), new FieldListItemMetadata(1, "Next date"), new FieldListItemMetadata(2, "Previous date") } },
                    new FieldMetadata("RTCLCMTD", "Rate calculation method", Microservice.Shared.Enums.FieldType.Combo, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(0, ""), new FieldListItemMetadata(1, "Multiply"), new FieldListItemMetadata(2, "Divide") } },
                    new FieldMetadata("PRVDSLMT", "Previous days limits", Microservice.Shared.Enums.FieldType.Combo, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(0, "Unlimited"), new FieldListItemMetadata(1, "Limited") } },
                    new FieldMetadata("DATELMTS", "Date limits", Microservice.Shared.Enums.FieldType.Combo, false) { ListItems = new List<FieldListItemMetadata> { new FieldListItemMetadata(0, "Unlimited"), new FieldListItemMetadata(1, "Limited") } },
                    new FieldMetadata("TIME1", "Exchange time", Microservice.Shared.Enums.FieldType.Time, false)
                }
            };
        }

        /// <summary>
        /// Gets the field definitions for the note action
        /// </summary>
        public static FieldMetadataResponse GetNoteActionFields()
        {
            // CMRECNUM is a Decimal with zero decimal places, so it carries a whole number. It is
            // the only required field and has the same name as the key in GetNoteActionDefinition.
            // Note, Append and AddDate are optional. A new list is built on every call.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new FieldMetadata("CMRECNUM", "Record number", Microservice.Shared.Enums.FieldType.Decimal) { Required = true, DecimalPlaces = 0 },
                    new FieldMetadata("Note", "Note", Microservice.Shared.Enums.FieldType.MultilineText, false),
                    new FieldMetadata("Append", "Append to existing note", Microservice.Shared.Enums.FieldType.Boolean, false),
                    new FieldMetadata("AddDate", "Add date and time", Microservice.Shared.Enums.FieldType.Boolean, false),

                }
            };
        }
        
        /// <summary>
        /// Gets the field definitions for the void action
        /// </summary>
        public static FieldMetadataResponse GetVoidActionFields()
        {
            // Option here uses codes 3 and 4, which do not overlap the add fields' codes 1 and 2.
            // CHEKBKID and CMTrxNum are required, as in the add fields. CMDNUMWK, like CMRECNUM in
            // the note fields, is a Decimal with zero decimal places, but it is not marked
            // Required.
            return new FieldMetadataResponse
            {
                Fields = new List<FieldMetadata>
                {
                    new FieldMetadata("Option", "Option", Microservice.Shared.Enums.FieldType.Combo, false) { Required = true, ListItems = new List<FieldListItemMetadata> { new(3, "Void transaction"), new(4, "Void receipt") } },
                    new FieldMetadata("VOIDDATE", "Void date", Microservice.Shared.Enums.FieldType.Date, false),
                    new FieldMetadata("CHEKBKID", "Checkbook ID", Microservice.Shared.Enums.FieldType.Text) { Required = true },
                    new FieldMetadata("CMTrxNum", "CM transaction number", Microservice.Shared.Enums.FieldType.Text) { Required = true },
                    new FieldMetadata("VOIDDESC", "Void description", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("USERID", "User ID", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("GLPOSTDT", "GL posting date", Microservice.Shared.Enums.FieldType.Date, false),
                    new FieldMetadata("DistRef", "Distribution reference", Microservice.Shared.Enums.FieldType.Text, false),
                    new FieldMetadata("CreateDist", "Create distributions", Microservice.Shared.Enums.FieldType.Boolean, false),
                    new FieldMetadata("CMDNUMWK", "Control number", Microservice.Shared.Enums.FieldType.Decimal) { DecimalPlaces = 0 },
                    new FieldMetadata("BACHNUMB", "Batch number", Microservice.Shared.Enums.FieldType.Text, false)
                }
            };
        }
    }
}
