/*
 * Describes the Dynamics GP cash-receipt insert action to the connector routing layer, supplying
 * metadata only. The EntityAction attribute ties the class to the taRMCashReceiptInsert procedure
 * and the "rm-trx" group. GetActionMetadata returns the action's identity, and GetFields returns
 * the input fields a caller may supply, with their labels, value types and, for coded fields, the
 * allowed choices. Neither method reads its MetadataRequest, so both return equal results on every
 * call. The procedure name and group string are written both in the attribute and in
 * GetActionMetadata, so a rename has to change both places to keep them matching.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Creates a cash receipt in Dynamics GP using taRMCashReceiptInsert.
/// </summary>
[EntityAction("taRMCashReceiptInsert", "rm-trx", false)]
public class CreateCashReceiptAction : GpBaseAction
{
    /// <summary>
    /// Returns this action's identity: the procedure name as its key, "Create cash receipt" as
    /// display text, ActionType.Fields, and the "rm-trx" group. The first and last arguments repeat
    /// the values given to EntityAction on the class. The method contains no await, so it runs
    /// synchronously and hands back an already completed task.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The request is never consulted, so callers get the same values whatever context the
        // request carries.
        return new ActionMetadata(
            "taRMCashReceiptInsert",
            "Create cash receipt",
            ActionType.Fields,
            "rm-trx"
        );
    }

    /// <summary>
    /// Builds a new list of 35 field descriptors on each call, so a caller that adds, removes or
    /// edits entries does not change what later calls return. Each key carries the I_v prefix used
    /// by the taRMCashReceiptInsert procedure's input parameters, and the second argument is the
    /// label shown for it. Value types follow the data: the transaction amount and the exchange and
    /// variance rates are Number, the day counts are Integer, the dates and time are DateTime, the
    /// distribution and requester flags are Boolean, and identifiers and free text are String. Like
    /// the request, nothing here depends on input.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Every descriptor passes false as its fourth constructor argument. Five fields are
        // List-typed and carry ListItems: cash receipt type, rate expiration, transaction date
        // default, rate calculation method and date limits. Each item pairs a stored code string
        // with a display label. For example, I_vCSHRCTYP offers "0" Check, "1" Cash and "2" Credit
        // card, so a caller recording a cash payment passes "1". Likewise I_vRTCLCMTD maps "0" to
        // Multiply and "1" to Divide. I_vRATEEXPR runs from "0" to "9". The codes are strings, so
        // a caller should send "1" rather than the number 1. All other fields have no item list
        // and take a free value of their declared type.
        return new List<FieldMetadata>
        {
            new FieldMetadata(
                "I_vCUSTNMBR",
                "Customer number",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vDOCNUMBR",
                "Document number",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vDOCDATE",
                "Document date",
                FieldType.DateTime,
                false
            ),
            new FieldMetadata(
                "I_vORTRXAMT",
                "Original trx amount",
                FieldType.Number,
                false
            ),
            new FieldMetadata(
                "I_vGLPOSTDT",
                "GL posting date",
                FieldType.DateTime,
                false
            ),
            new FieldMetadata(
                "I_vBACHNUMB",
                "Batch number",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vCSHRCTYP",
                "Cash receipt type",
                FieldType.List,
                false
            )
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Check"),
                    new FieldListItemMetadata("1", "Cash"),
                    new FieldListItemMetadata("2", "Credit card")
                }
            },
            new FieldMetadata(
                "I_vCHEKBKID",
                "Checkbook ID",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vCHEKNMBR",
                "Check number",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vCRCARDID",
                "Credit card ID",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vTRXDSCRN",
                "Transaction description",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vLSTUSRED",
                "Last user to edit",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vBatchCHEKBKID",
                "Checkbook ID for the batch",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vCURNCYID",
                "Currency ID",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vXCHGRATE",
                "Exchange rate",
                FieldType.Number,
                false
            ),
            new FieldMetadata(
                "I_vRATETPID",
                "Rate type ID",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vEXPNDATE",
                "Expiration date",
                FieldType.DateTime,
                false
            ),
            new FieldMetadata(
                "I_vEXCHDATE",
                "Exchange date",
                FieldType.DateTime,
                false
            ),
            new FieldMetadata(
                "I_vEXGTBDSC",
                "Exchange table description",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vEXTBLSRC",
                "Exchange table source",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vRATEEXPR",
                "Rate expiration",
                FieldType.List,
                false
            )
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "None"),
                    new FieldListItemMetadata("1", "Daily"),
                    new FieldListItemMetadata("2", "Weekly"),
                    new FieldListItemMetadata("3", "Biweekly"),
                    new FieldListItemMetadata("4", "Semimonthly"),
                    new FieldListItemMetadata("5", "Monthly"),
                    new FieldListItemMetadata("6", "Quarterly"),
                    new FieldListItemMetadata("7", "Annually"),
                    new FieldListItemMetadata("8", "Miscellaneous"),
                    new FieldListItemMetadata("9", "None")
                }
            },
            new FieldMetadata(
                "I_vDYSTINCR",
                "Days to increment",
                FieldType.Integer,
                false
            ),
            new FieldMetadata(
                "I_vRATEVARC",
                "Rate variance",
                FieldType.Number,
                false
            ),
            new FieldMetadata(
                "I_vTRXDTDEF",
                "Transaction date default",
                FieldType.List,
                false
            )
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Exact date"),
                    new FieldListItemMetadata("1", "Next date"),
                    new FieldListItemMetadata("2", "Previous date")
                }
            },
            new FieldMetadata(
                "I_vRTCLCMTD",
                "Rate calculation method",
                FieldType.List,
                false
            )
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Multiply"),
                    new FieldListItemMetadata("1", "Divide")
                }
            },
            new FieldMetadata(
                "I_vPRVDSLMT",
                "Previous days limit",
                FieldType.Integer,
                false
            ),
            new FieldMetadata(
                "I_vDATELMTS",
                "Date limits",
                FieldType.List,
                false
            )
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Unlimited"),
                    new FieldListItemMetadata("1", "Limited")
                }
            },
            new FieldMetadata(
                "I_vTIME1",
                "Time",
                FieldType.DateTime,
                false
            ),
            new FieldMetadata(
                "I_vCREATEDIST",
                "Auto-create distributions",
                FieldType.Boolean,
                false
            ),
            new FieldMetadata(
                "I_vRequesterTrx",
                "Requester transaction",
                FieldType.Boolean,
                false
            ),
            new FieldMetadata(
                "I_vUSRDEFND1",
                "User-defined field 1",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vUSRDEFND2",
                "User-defined field 2",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vUSRDEFND3",
                "User-defined field 3",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vUSRDEFND4",
                "User-defined field 4",
                FieldType.String,
                false
            ),
            new FieldMetadata(
                "I_vUSRDEFND5",
                "User-defined field 5",
                FieldType.String,
                false
            ),
        };
    }
}
