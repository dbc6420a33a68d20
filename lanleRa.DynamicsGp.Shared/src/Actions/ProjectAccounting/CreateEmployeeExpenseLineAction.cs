/*
 * Describes, without performing it, an action that creates an employee expense line. The attribute
 * and GetActionMetadata both name it taPAEmpExpenseLineInsert under its own entity key,
 * pa-employee-expense-line, and GetFields lists the inputs for one line. Like the header action,
 * it ignores its request, keeps no state and returns the same data on each call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// The id and entity key here must match the literals in GetActionMetadata. Unlike the tax action,
/// this one does not share the header's entity key.
/// </summary>
[EntityAction("taPAEmpExpenseLineInsert", "pa-employee-expense-line")]
public class CreateEmployeeExpenseLineAction : GpBaseAction
{
    /// <summary>
    /// Builds a new ActionMetadata purely from literals. It is async without an await, so the task
    /// is complete before it is returned.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPAEmpExpenseLineInsert",
            "Create employee expense line",
            ActionType.Normal,
            "pa-employee-expense-line");
    }

    /// <summary>
    /// Returns a new list on each call. Besides the header's transaction type, document number,
    /// employee and currency keys, a line adds project number, cost category, scheduled date,
    /// quantity, unit of measure and unit cost. It also declares the Integer I_vLNITMSEQ key, which
    /// the tax action declares as well.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Every dropdown in this list starts at "1", with no zero value: purchase tax options,
        // payment method, expense type and billing type. For example, choosing "Personal credit
        // card" as the payment method gives "3".
        return
        [
            new FieldMetadata("I_vPAertrxtype", "Employee expense transaction type", FieldType.Dropdown)
            {
                // These are the same two values as the header's transaction type dropdown, so the
                // header and its lines accept the same value.
                ListItems =
                [
                    new FieldListItemMetadata("1", "Standard"),
                    new FieldListItemMetadata("2", "Referenced")
                ]
            },
            new FieldMetadata("I_vPAerdocnumber", "PA employee expense document number", FieldType.Text),
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text),
            new FieldMetadata("I_vPADT", "Scheduled date", FieldType.Date),
            new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.Text),
            new FieldMetadata("I_vPACOSTCATID", "PA cost category ID", FieldType.Text),
            new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text),
            new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Integer),
            new FieldMetadata("I_vPAitemnumber", "PA item number", FieldType.Text),
            new FieldMetadata("I_vPAREFNO", "PA reference document number", FieldType.Text),
            new FieldMetadata("I_vPAQtyQ", "PA quantity", FieldType.Decimal),
            new FieldMetadata("I_vPAUnit_of_Measure", "PA unit of measure", FieldType.Text),
            new FieldMetadata("I_vUOMSCHDL", "U of m schedule", FieldType.Text),
            new FieldMetadata("I_vPAUNITCOST", "PA unit costs", FieldType.Decimal),
            new FieldMetadata("I_vPAPurchase_Tax_Options", "PA purchase tax options", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Taxable"),
                    new FieldListItemMetadata("2", "Based on customer"),
                    new FieldListItemMetadata("3", "Nontaxable")
                ]
            },
            new FieldMetadata("I_vITMTSHID", "Item tax schedule ID", FieldType.Text),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Decimal),
            new FieldMetadata("I_vBCKTXAMT", "Backout tax amount", FieldType.Decimal),
            new FieldMetadata("I_vPAPaymentMethod", "PA payment method", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Cash"),
                    new FieldListItemMetadata("2", "Company credit card"),
                    new FieldListItemMetadata("3", "Personal credit card")
                ]
            },
            new FieldMetadata("I_vPAExpenseType", "PA expense type", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Reimbursable"),
                    new FieldListItemMetadata("2", "Personal expense")
                ]
            },
            new FieldMetadata("I_vPAReference_Line_Seq_N", "PA reference line sequence number", FieldType.Integer),
            new FieldMetadata("I_vPAbllngtype", "PA billing type", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Standard"),
                    new FieldListItemMetadata("2", "No charge"),
                    new FieldListItemMetadata("3", "No billing")
                ]
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.CheckBox),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text)
        ];
    }
}
