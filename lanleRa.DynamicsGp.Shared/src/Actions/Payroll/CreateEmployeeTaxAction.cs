/*
 * Supplies fixed metadata for a create action on employee federal tax records under the
 * upr-employee entity. This metadata is an identifier, a display name and a create type, plus the
 * list of input fields. The attribute and GetActionMetadata name the same identifier and entity
 * key, and GetFields describes what a request may carry. Nothing here depends on the incoming
 * request.
 */
using Microsoft.Data.SqlClient;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.ConnectorLib;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The identifier and entity key are repeated in GetActionMetadata below, so a rename must change
/// both places.
/// </summary>
[EntityAction("taCreateEmployeeTax-create", "upr-employee", UseLedgerCompany: false)]
public class CreateEmployeeTaxAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The display name differs from the state tax action's, while the entity key is the same
        // upr-employee.
        return new ActionMetadata("taCreateEmployeeTax-create", "Create employee tax", ActionType.Create, "upr-employee");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list is built per call. The Medicare qualified govt employee and NY tax
        // withholding difference entries are typed Numeric, not Boolean or Money. Update if exists
        // is the only field limited to list values, and it accepts 0, 1 or 2.
        return new List<FieldMetadata>()
        {
            new("I_vEMPLOYID", "Employee ID", FieldType.String),
            new("I_vFDFLGSTS", "Federal filing status", FieldType.String),
            new("I_vFEDEXMPT", "Federal exemptions", FieldType.Numeric),
            new("I_vADFDWHDG", "Additional federal withholding", FieldType.Money),
            new("I_vESTFEDWH", "Estimated federal withholding", FieldType.Money),
            new("I_vSTATECD", "State code", FieldType.String),
            new("I_vLOCALTAX", "Local tax", FieldType.String),
            new("I_vW2BF942E", "W2 box for 942 employee", FieldType.Boolean),
            new("I_vW2BFDCSD", "W2 box for deceased", FieldType.Boolean),
            new("I_vW2BFDCMP", "W2 box for deferred compensation", FieldType.Boolean),
            new("I_vW2BFLREP", "W2 box for legal representative", FieldType.Boolean),
            new("I_vW2BFPPLN", "W2 box for pension plan", FieldType.Boolean),
            new("I_vW2BFSTEM", "W2 box for statutory employee", FieldType.Boolean),
            new("I_vMCRQGEMP", "Medicare qualified govt employee", FieldType.Numeric),
            new("I_vEICFLGST", "Eic filing status", FieldType.String),
            new("I_vNYTXDiff", "NY tax withholding difference", FieldType.Numeric),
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
