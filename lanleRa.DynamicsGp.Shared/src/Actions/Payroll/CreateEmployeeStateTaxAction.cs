/*
 * Describes, as fixed metadata, a create action for employee state tax records on the upr-employee
 * entity. The attribute registers the action under its identifier. GetActionMetadata returns that
 * same identifier with a display name and ActionType.Create. GetFields lists the input fields a
 * caller can supply. Neither method reads its request or touches a database; both return constant
 * values.
 */
using Microsoft.Data.SqlClient;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.ConnectorLib;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// UseLedgerCompany is set to false here. The same identifier and entity key appear again in
/// GetActionMetadata, written out separately, so renaming one means editing both.
/// </summary>
[EntityAction("taCreateEmployeeStateTax-create", "upr-employee", UseLedgerCompany: false)]
public class CreateEmployeeStateTaxAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // A new ActionMetadata is built on each call from constants only, so the request argument
        // has no effect on the result.
        return new ActionMetadata("taCreateEmployeeStateTax-create", "Create employee state tax", ActionType.Create, "upr-employee");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each entry pairs a field key with a display label and a FieldType; callers must use the
        // keys, and the labels are only for display. List fields restrict input to the ListItems
        // given: Update if exists accepts 0, 1 or 2, and Inactive accepts 0 or 1. A fresh list is
        // built per call, so a caller that changes it does not affect any later call.
        return new List<FieldMetadata>()
        {
            new("I_vEMPLOYID", "Employee ID", FieldType.String),
            new("I_vSTATECD", "State code", FieldType.String),
            new("I_vTXFLGSTS", "Tax filing status", FieldType.String),
            new("I_vEXMFBLND", "Exemption for blind", FieldType.Boolean),
            new("I_vEXFBLSPS", "Exemption for blind spouse", FieldType.Boolean),
            new("I_vEXFORO65", "Exemption for over 65", FieldType.Boolean),
            new("I_vEXMFRSLF", "Exemption for self", FieldType.Boolean),
            new("I_vEXMFSPAL", "Exemption for special allowance", FieldType.Boolean),
            new("I_vEXMFRSPS", "Exemption for spouse", FieldType.Boolean),
            new("I_vEXFSPO65", "Exemption for spouse over 65", FieldType.Boolean),
            new("I_vPRSNEXPT", "Personal exemptions", FieldType.Numeric),
            new("I_vDEPNDNTS", "Dependents", FieldType.Numeric),
            new("I_vADNLALOW", "Additional allowances", FieldType.Numeric),
            new("I_vESTDEDAL", "Estimated deduction allowances", FieldType.Numeric),
            new("I_vEXMTAMNT", "Exemption amount", FieldType.Money),
            new("I_vADSTWHDG", "Additional state withholding", FieldType.Money),
            new("I_vESTSTWHD", "Estimated state withholding", FieldType.Money),
            new("I_vINACTIVE", "Inactive", FieldType.List)
                { ListItems = [new("0", "Active"), new("1", "Inactive")] },
            new("I_vUpdateIfExists", "Update if exists", FieldType.List)
                { ListItems = [new("0", "Create only"), new("1", "Update if exists"), new("2", "Create, do not update")] },
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
    }
}
