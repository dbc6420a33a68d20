/*
 * Describes, as metadata only, an update action for an employee's local tax record on the
 * "upr-employee" entity. One method returns the action descriptor and the other returns the fixed
 * list of input fields. Neither method reads its request or keeps state, so their output does not
 * change between calls.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Registers the action id and entity that GetActionMetadata repeats below; the two sets of strings
/// must be changed together to stay in agreement.
/// </summary>
[EntityAction("taCreateEmployeeLocalTax-update", "upr-employee", false)]
public class UpdateEmployeeLocalTaxAction : GpBaseAction
{
    /// <summary>
    /// Has no await, so the task it returns is already complete when the method returns.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Marks this as ActionType.Update on "upr-employee", with the label shown to users.
        return new ActionMetadata("taCreateEmployeeLocalTax-update", "Update employee local tax", ActionType.Update, "upr-employee");
    }

    /// <summary>
    /// The request argument is unused, so every caller receives the same schema.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Builds a fresh list on each call. "Inactive" is a List with string codes "0"/"1" rather
        // than a Boolean. "Update if exists" takes "0", "1" or "2", and five user-defined text
        // fields close the list.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.Text, false),
            new FieldMetadata("I_vLOCALTAX", "Local tax", FieldType.Text, false),
            new FieldMetadata("I_vLCLFGSTS", "Local filing status", FieldType.Text, false),
            new FieldMetadata("I_vAULCLTAX", "Automatic local tax", FieldType.Boolean, false),
            new FieldMetadata("I_vNUMOFEXM", "Number of exemptions", FieldType.Integer, false),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Active"),
                    new FieldListItemMetadata("1", "Inactive"),
                }
            },
            new FieldMetadata("I_vADTLLOCWTHDNG", "Additional local withholding", FieldType.Number, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update"),
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
        };
    }
}
