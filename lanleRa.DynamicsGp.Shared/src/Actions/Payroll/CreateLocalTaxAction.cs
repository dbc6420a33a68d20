/*
 * Declares a create action for local tax records on the local-tax entity, returning constant
 * metadata and the set of fields a request may fill. The attribute and GetActionMetadata carry the
 * same identifier and entity. GetFields defines keys, labels and types, including three fields
 * limited to fixed list values: Inactive, Tax type and Update if exists. Neither method uses its
 * request argument.
 */
using Microsoft.Data.SqlClient;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.ConnectorLib;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Registers under the same identifier that GetActionMetadata returns, so both strings must be
/// edited together.
/// </summary>
[EntityAction("taCreateLocalTax-create", "local-tax", UseLedgerCompany: false)]
public class CreateLocalTaxAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Built from constants only, so every call returns equal metadata whatever the request
        // holds.
        return new ActionMetadata("taCreateLocalTax-create", "Create local tax", ActionType.Create, "local-tax");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The five Local tax calculation entries are separate keys with suffixes _1 to _5, one
        // field per slot rather than a single array-valued field. The rate and percent fields use
        // FieldType.Money, the same type as the amount fields. Standard deduction method is a
        // plain Numeric with no list of allowed values, unlike Tax type, which accepts only 0, 1
        // or 2.
        return new List<FieldMetadata>()
        {
            new("I_vLOCALTAX", "Local tax", FieldType.String),
            new("I_vDSCRIPTN", "Description", FieldType.String),
            new("I_vLCLTXCAL_1", "Local tax calculation[1]", FieldType.Numeric),
            new("I_vLCLTXCAL_2", "Local tax calculation[2]", FieldType.Numeric),
            new("I_vLCLTXCAL_3", "Local tax calculation[3]", FieldType.Numeric),
            new("I_vLCLTXCAL_4", "Local tax calculation[4]", FieldType.Numeric),
            new("I_vLCLTXCAL_5", "Local tax calculation[5]", FieldType.Numeric),
            new("I_vEXMTAMNT", "Exemption amount", FieldType.Money),
            new("I_vMNTXBLWG", "Minimum taxable wages", FieldType.Money),
            new("I_vMYTDTXWG", "Minimum YTD taxable wages", FieldType.Money),
            new("I_vLCLTAXRT", "Local tax rate", FieldType.Money),
            new("I_vLCLTXAMT", "Local tax amount", FieldType.Money),
            new("I_vMAXPERYR", "Maximum per year", FieldType.Money),
            new("I_vINACTIVE", "Inactive", FieldType.List)
                { ListItems = [new("0", "Active"), new("1", "Inactive")] },
            new("I_vSTDDMTHD", "Standard deduction method", FieldType.Numeric),
            new("I_vSTDDPCNT", "Standard deduction percent", FieldType.Money),
            new("I_vSTDDEDAM", "Standard deduction amount", FieldType.Money),
            new("I_vSTDEDMAX", "Standard deduction maximum", FieldType.Money),
            new("I_vSTDEDMIN", "Standard deduction minimum", FieldType.Money),
            new("I_vTAXTYPE", "Tax type", FieldType.List)
                { ListItems = [new("0", "Regular"), new("1", "Freight"), new("2", "Miscellaneous")] },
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
