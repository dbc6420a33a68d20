/*
 * Describes, without performing it, an action that creates an employee expense tax entry. The
 * attribute and GetActionMetadata name it taPAEmpExpenseTaxInsert, and it uses the same
 * pa-employee-expense entity key as the header action. GetFields lists the tax inputs. Like the
 * other two actions, it reads nothing from its request and builds fresh results on each call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting;

/// <summary>
/// This action and the header action both carry the entity key pa-employee-expense, so the key
/// alone does not single out one action; only the id taPAEmpExpenseTaxInsert does.
/// </summary>
[EntityAction("taPAEmpExpenseTaxInsert", "pa-employee-expense")]
public class CreateEmployeeExpenseTaxAction : GpBaseAction
{
    /// <summary>
    /// Returns literals only. It is async with no await, so the task is already complete when
    /// returned.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taPAEmpExpenseTaxInsert",
            "Create employee expense tax",
            ActionType.Normal,
            "pa-employee-expense");
    }

    /// <summary>
    /// Tax type is the only dropdown here that starts at "0", so choosing "Freight" yields "1".
    /// Backout tax and account index are Integer, so they take whole numbers rather than a checkbox
    /// or text.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return
        [
            new FieldMetadata("I_vPAertrxtype", "Employee expense transaction type", FieldType.Dropdown)
            {
                // These are the same "1"/"2" values as in the header and line actions.
                ListItems =
                [
                    new FieldListItemMetadata("1", "Standard"),
                    new FieldListItemMetadata("2", "Referenced")
                ]
            },
            new FieldMetadata("I_vPAerdocnumber", "PA employee expense document number", FieldType.Text),
            new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Integer),
            new FieldMetadata("I_vTAXDTLID", "Tax detail ID", FieldType.Text),
            new FieldMetadata("I_vTAXTYPE", "Tax type", FieldType.Dropdown)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Regular"),
                    new FieldListItemMetadata("1", "Freight"),
                    new FieldListItemMetadata("2", "Miscellaneous")
                ]
            },
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text),
            new FieldMetadata("I_vTAXAMNT", "Tax amount", FieldType.Decimal),
            new FieldMetadata("I_vPAREIMBURSTAXAMT", "PA reimbursable tax amount", FieldType.Decimal),
            new FieldMetadata("I_vBKOUTTAX", "Backout tax", FieldType.Integer),
            new FieldMetadata("I_vPCTAXAMT", "Purchases tax amount", FieldType.Decimal),
            new FieldMetadata("I_vFRTTXAMT", "Freight tax amount", FieldType.Decimal),
            new FieldMetadata("I_vMSCTXAMT", "Misc tax amount", FieldType.Decimal),
            new FieldMetadata("I_vTXDTTPUR", "Tax detail total purchases", FieldType.Decimal),
            new FieldMetadata("I_vTDTTXPUR", "Tax detail total taxable purchases", FieldType.Decimal),
            new FieldMetadata("I_vACTINDX", "Account index", FieldType.Integer),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.CheckBox),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text)
        ];
    }
}
