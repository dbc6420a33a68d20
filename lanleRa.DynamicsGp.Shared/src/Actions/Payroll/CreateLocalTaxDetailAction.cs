/*
 * Defines a create action that adds bracket detail to a local tax on the local-tax entity,
 * returning constant action metadata and its input fields.
 */
using Microsoft.Data.SqlClient;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.ConnectorLib;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The attribute and GetActionMetadata both use this identifier verbatim, with no suffix added, so
/// the two strings must match.
/// </summary>
[EntityAction("taCreateLocalTaxDetail", "local-tax", UseLedgerCompany: false)]
public class CreateLocalTaxDetailAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateLocalTaxDetail", "Create local tax detail", ActionType.Create, "local-tax");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // All four bracket values (upper limit, amount, rate and excess wages) are typed Money.
        // Local tax is the only String key besides the user-defined fields, and no field here is a
        // list.
        return new List<FieldMetadata>()
        {
            new("I_vLOCALTAX", "Local tax", FieldType.String),
            new("I_vTXBRULMT", "Tax bracket upper limit", FieldType.Money),
            new("I_vTXBRKTAM", "Tax bracket amount", FieldType.Money),
            new("I_vRXBRKTRT", "Tax bracket rate", FieldType.Money),
            new("I_vTXBREXWG", "Tax bracket excess wages", FieldType.Money),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
    }
}
