/*
 * Describes an action that creates an employee expense in Dynamics GP, but does not perform it.
 * The routing attribute and GetActionMetadata both name the action taPAEmpExpenseHdrInsert under
 * the entity key pa-employee-expense. GetFields returns the input fields a caller may supply, each
 * with a key, a display label, a value type and, for dropdowns, the permitted values. Neither
 * method reads its request, awaits anything or touches shared state, so every call gives the same
 * result and no call order is required. The line and tax actions below are built the same way and
 * reuse many of the same field keys.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The id and entity key in this attribute are repeated as separate literals in GetActionMetadata.
/// Changing one without the other would leave the attribute and the reported metadata disagreeing
/// about which action this is.
/// </summary>
[EntityAction("taPAEmpExpenseHdrInsert", "pa-employee-expense")]
public class CreateEmployeeExpenseAction : GpBaseAction
{
    /// <summary>
    /// Ignores the request and builds a new ActionMetadata on every call from the id, a
    /// human-readable label, ActionType.Normal and the entity key. It is marked async but contains
    /// no await, so the returned task is already complete when the caller receives it.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPAEmpExpenseHdrInsert",
            "Create employee expense",
            ActionType.Normal,
            "pa-employee-expense");
    }

    /// <summary>
    /// Builds and returns a fresh list on every call, so a caller that adds, removes or edits
    /// entries does not affect later calls. The request is never consulted, so the field set is the
    /// same for every caller. Each entry's first argument is its key, kept with the I_v prefix as
    /// written, the second its label and the third its FieldType. The FieldType decides whether the
    /// value is text, decimal, integer, date, checkbox or a dropdown choice.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The entries run in this order: document identity, employee and dates, amounts, freight
        // and miscellaneous charges, cash, check and credit card payment details, tax, exchange
        // rate settings, then user-defined fields. Post to payables management, tax invoice
        // received, tax invoice required and using header level taxes are declared as Integer, not
        // CheckBox. They are therefore entered as numbers, unlike Requester transaction near the
        // end. Time is declared as a Date.
        return
        [
            new FieldMetadata("I_vPAertrxtype", "Employee expense transaction type", FieldType.Dropdown)
            {
                // Dropdown values are strings, and the stored value is the first argument of each
                // item, so choosing "Referenced" yields "2". The line and tax actions declare the
                // same "1"/"2" pair under this same key, so one document's transaction type can be
                // passed to all three unchanged. The freight and miscellaneous taxable dropdowns
                // use "1" to "3". The rate expiration, transaction date default, rate calculation
                // method and date limits dropdowns start at "0", so zero is a valid choice there
                // but not here.
                ListItems =
                [
                    new FieldListItemMetadata("1", "Standard"),
                    new FieldListItemMetadata("2", "Referenced")
                ]
            },
            new FieldMetadata("I_vPAerdocnumber", "PA employee expense document number", FieldType.Text),
            new FieldMetadata("I_vPADOCDT", "PA change order date", FieldType.Date),
            new FieldMetadata("I_vBACHNUMB", "Batch number", FieldType.Text),
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text),
            new FieldMetadata("I_vPAVENADDRESSID", "PA vendor address ID", FieldType.Text),
            new FieldMetadata("I_vPAStartDate", "PA start date", FieldType.Date),
            new FieldMetadata("I_vPAEnDate", "PA end date", FieldType.Date),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text),
            new FieldMetadata("I_vUSERID", "User ID", FieldType.Text),
            new FieldMetadata("I_vPAREFNO", "PA reference document number", FieldType.Text),
            new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.Text),
            new FieldMetadata("I_vPAUD1", "PA user defined 1", FieldType.Text),
            new FieldMetadata("I_vPAUD2", "PA user defined 2", FieldType.Text),
            new FieldMetadata("I_vPAreptsuff", "PA reporting suffix", FieldType.Text),
            new FieldMetadata("I_vPACOMM", "PA comment", FieldType.Text),
            new FieldMetadata("I_vPATQTY", "PA total quantity", FieldType.Decimal),
            new FieldMetadata("I_vPAREIMBURSTAXAMT", "PA reimbursable tax amount", FieldType.Decimal),
            new FieldMetadata("I_vBKTPURAM", "Backout purchases amount", FieldType.Decimal),
            new FieldMetadata("I_vPATACRV", "PA total accrued revenues", FieldType.Decimal),
            new FieldMetadata("I_vTRDISAMT", "Trade discount amount", FieldType.Decimal),
            new FieldMetadata("I_vPAFreight_Taxable_P", "PA freight taxable: purchase", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Taxable"),
                    new FieldListItemMetadata("2", "Nontaxable"),
                    new FieldListItemMetadata("3", "Based on vendor")
                ]
            },
            new FieldMetadata("I_vFRTSCHID", "Freight schedule ID", FieldType.Text),
            new FieldMetadata("I_vFRTAMNT", "Freight amount", FieldType.Decimal),
            new FieldMetadata("I_vFRTTXAMT", "Freight tax amount", FieldType.Decimal),
            new FieldMetadata("I_vPAMisc_Taxable_P", "PA miscellaneous taxable: purchase", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Taxable"),
                    new FieldListItemMetadata("2", "Nontaxable"),
                    new FieldListItemMetadata("3", "Based on vendor")
                ]
            },
            new FieldMetadata("I_vMSCSCHID", "Misc schedule ID", FieldType.Text),
            new FieldMetadata("I_vMSCCHAMT", "Misc charges amount", FieldType.Decimal),
            new FieldMetadata("I_vMSCTXAMT", "Misc tax amount", FieldType.Decimal),
            new FieldMetadata("I_vDOCAMNT", "Document amount", FieldType.Decimal),
            new FieldMetadata("I_vTEN99AMNT", "1099 amount", FieldType.Decimal),
            new FieldMetadata("I_vUN1099AM", "Unapplied 1099 amount", FieldType.Decimal),
            new FieldMetadata("I_vCASHAMNT", "Cash amount", FieldType.Decimal),
            new FieldMetadata("I_vCAMCBKID", "Cash amount checkbook ID", FieldType.Text),
            new FieldMetadata("I_vCDOCNMBR", "Cash document number", FieldType.Text),
            new FieldMetadata("I_vCAMTDATE", "Cash amount date", FieldType.Date),
            new FieldMetadata("I_vCAMPMTNM", "Cash amount payment number", FieldType.Text),
            new FieldMetadata("I_vCHRGAMNT", "Charge amount", FieldType.Decimal),
            new FieldMetadata("I_vCHEKAMNT", "Check amount", FieldType.Decimal),
            new FieldMetadata("I_vCHEKNMBR", "Check number", FieldType.Text),
            new FieldMetadata("I_vCHEKDATE", "Check date", FieldType.Date),
            new FieldMetadata("I_vCAMPYNBR", "Check amount payment number", FieldType.Text),
            new FieldMetadata("I_vCHAMCBID", "Check amount checkbook ID", FieldType.Text),
            new FieldMetadata("I_vCARDNAME", "Card name", FieldType.Text),
            new FieldMetadata("I_vCRCRDAMT", "Credit card amount", FieldType.Decimal),
            new FieldMetadata("I_vCRCARDDT", "Credit card date", FieldType.Date),
            new FieldMetadata("I_vCCAMPYNM", "Credit card amount payment number", FieldType.Text),
            new FieldMetadata("I_vCCRCTNUM", "Credit card receipt number", FieldType.Text),
            new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.Text),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Decimal),
            new FieldMetadata("I_vBCKTXAMT", "Backout tax amount", FieldType.Decimal),
            new FieldMetadata("I_vPAReimbursableAmount", "PA reimbursable amount", FieldType.Decimal),
            new FieldMetadata("I_vPAPD", "PA post date", FieldType.Date),
            new FieldMetadata("I_vPApostoDynPM", "Post to payables management", FieldType.Integer),
            new FieldMetadata("I_vTax_Date", "Tax date", FieldType.Date),
            new FieldMetadata("I_vTaxInvRecvd", "Tax invoice received", FieldType.Integer),
            new FieldMetadata("I_vTaxInvReqd", "Tax invoice required", FieldType.Integer),
            new FieldMetadata("I_vUSINGHEADERLEVELTAXES", "Using header level taxes", FieldType.Integer),
            new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Decimal),
            new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.Text),
            new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.Date),
            new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.Date),
            new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.Text),
            new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.Text),
            new FieldMetadata("I_vRATEEXPR", "Rate expiration", FieldType.Dropdown)
            {
                ListItems =
                [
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
                ]
            },
            new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Integer),
            new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Decimal),
            new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Exact date"),
                    new FieldListItemMetadata("1", "Next date"),
                    new FieldListItemMetadata("2", "Previous date")
                ]
            },
            new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Multiply"),
                    new FieldListItemMetadata("1", "Divide")
                ]
            },
            new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Integer),
            new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Unlimited"),
                    new FieldListItemMetadata("1", "Limited")
                ]
            },
            new FieldMetadata("I_vTIME1", "Time", FieldType.Date),
            new FieldMetadata("I_vPDK_EE_No", "Pdk employee expense number", FieldType.Text),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.CheckBox),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text)
        ];
    }
}
