/*
 * Describes a manual check line insert action to the connector and the input fields a caller may
 * fill in for it. The EntityAction attribute binds the class to an action identifier and the
 * "payroll-check" route. GetActionMetadata returns that same identifier with a display label.
 * GetFields returns the field definitions. Neither method reads its request, so the output is
 * identical on every call. Two fields are choice lists whose items pair a string key with a label,
 * and every other field carries only a FieldType.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The identifier and route in this attribute are written again as literals in GetActionMetadata,
/// so a change to one must be repeated in the other or the attribute and the returned metadata will
/// name different actions.
/// </summary>
[EntityAction("taCreateManualCheckLineInsert", route: "payroll-check")]
public class CreateManualCheckLineAction : GpBaseAction
{
    /// <summary>
    /// The request is not consulted, so any caller gets the same identifier, label and route.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are the action identifier, the label shown to users, and the route given
        // by name.
        return new ActionMetadata(
            "taCreateManualCheckLineInsert",
            "Create manual check line",
            route: "payroll-check"
        );
    }

    /// <summary>
    /// A new list is built on each call, so a caller that edits the result does not affect later
    /// calls. Fields appear in the order written here.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each entry is a field name, then a label, then a FieldType. Amounts, hours, receipts,
        // days and weeks worked, and taxable wages are Decimal, while the payment/adjustment and
        // transaction numbers are Integer.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vMLCHKTYP", "Manual check type", FieldType.List)
            {
                // Keys are strings starting at "0", so choosing "Adjustment" sends "1". The
                // transaction type list below starts at "1" and runs to "15", and it has no "0"
                // key.
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Manual check type"),
                    new FieldListItemMetadata("1", "Adjustment"),
                    new FieldListItemMetadata("2", "Beginning balance"),
                },
            },
            new FieldMetadata("I_vPYADNMBR", "Payment/adjustment number", FieldType.Integer),
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text),
            new FieldMetadata("I_vMLTRXNBR", "Manual trx number", FieldType.Integer),
            new FieldMetadata("I_vMLTRXTYP", "Manual trx type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Pay code"),
                    new FieldListItemMetadata("2", "Deduction"),
                    new FieldListItemMetadata("3", "Benefit"),
                    new FieldListItemMetadata("4", "Federal tax"),
                    new FieldListItemMetadata("5", "FICA Social Security tax"),
                    new FieldListItemMetadata("6", "FICA Medicare tax"),
                    new FieldListItemMetadata("7", "State tax"),
                    new FieldListItemMetadata("8", "Local tax"),
                    new FieldListItemMetadata("9", "Pay advance"),
                    new FieldListItemMetadata("10", "Withhold advance"),
                    new FieldListItemMetadata("11", "FICA Social Security/tips"),
                    new FieldListItemMetadata("12", "FICA Medicare/tips"),
                    new FieldListItemMetadata("13", "Federal tax/tips"),
                    new FieldListItemMetadata("14", "Uncollected FICA Social Security"),
                    new FieldListItemMetadata("15", "Uncollected FICA Medicare"),
                },
            },
            new FieldMetadata("I_vUPRTRXCD", "Upr trx code", FieldType.Text),
            new FieldMetadata("I_vTRXBEGDT", "Trx beginning date", FieldType.Date),
            new FieldMetadata("I_vTRXENDDT", "Trx ending date", FieldType.Date),
            new FieldMetadata("I_vMLTRXAMT", "Manual trx amount", FieldType.Decimal),
            new FieldMetadata("I_vMLTRXHRS", "Manual trx hours", FieldType.Decimal),
            new FieldMetadata("I_vRECEIPTS", "Receipts", FieldType.Decimal),
            new FieldMetadata("I_vDEPRTMNT", "Department", FieldType.Text),
            new FieldMetadata("I_vJOBTITLE", "Job title", FieldType.Text),
            new FieldMetadata("I_vSTATECD", "State code", FieldType.Text),
            new FieldMetadata("I_vLOCALTAX", "Local tax", FieldType.Text),
            new FieldMetadata("I_vWRKRCOMP", "Workers comp", FieldType.Text),
            new FieldMetadata("I_vSUTASTAT", "Suta state", FieldType.Text),
            new FieldMetadata("I_vDAYSWRDK", "Days worked", FieldType.Decimal),
            new FieldMetadata("I_vWKSWRKD", "Weeks worked", FieldType.Decimal),
            new FieldMetadata("I_vSHFTCODE", "Shift code", FieldType.Text),
            new FieldMetadata("I_vTXBLWAGS", "Taxable wages", FieldType.Decimal),
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSERID", "User ID", FieldType.Text),
            new FieldMetadata("I_vEFICAMT", "Efic amount", FieldType.Decimal),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text),
        };
    }
}
