/*
 * Describes a create action for the "territory" entity that sets up a sales territory record. The
 * attribute and GetActionMetadata repeat the action name and entity key. GetFields lists the
 * territory's inputs: its ID and description, a salesperson, and the manager's first, middle and
 * last names. It also lists a country, running cost, commission and sales totals split into
 * to-date and last-year, two history flags, created and modified dates and five user-defined
 * strings. Neither method reads its request, so the field list is the same on every call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// The entity key "territory" differs from the "rm-trx" key of the transaction actions, so this
/// action is registered apart from them.
/// </summary>
[EntityAction("taCreateTerritory", "territory")]
public class CreateTerritoryAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Reports ActionType.Create with the same name and entity key as the attribute above.
        return new ActionMetadata("taCreateTerritory", "Create territory", ActionType.Create, "territory");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // No field here is an Enum, so each value carries only its type: totals are Number, the
        // keep-history flags are Bool and the two dates are Timestamp. Every entry has
        // defaultField false, and a fresh list is built on each call.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSLTERDSC", "Sales territory description", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSTMGRFNM", "Sales territory managers first name", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSTMGRMNM", "Sales territory managers middle name", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSTMGRLNM", "Sales territory managers last name", FieldType.String, defaultField: false),
            new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, defaultField: false),
            new FieldMetadata("I_vCOSTTODT", "Cost to date", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vTTLCOMTD", "Total commissions to date", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vTTLCOMLY", "Total commissions last year", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vNCOMSLYR", "Non-commissioned sales last year", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vCOMSLLYR", "Commissioned sales last year", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vCSTLSTYR", "Cost last year", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vCOMSLTDT", "Commissioned sales to date", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vNCOMSLTD", "Non-commissioned sales to date", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vKPCALHST", "Keep calendar history", FieldType.Bool, defaultField: false),
            new FieldMetadata("I_vKPERHIST", "Keep period history", FieldType.Bool, defaultField: false),
            new FieldMetadata("I_vMODIFDT", "Modified date", FieldType.Timestamp, defaultField: false),
            new FieldMetadata("I_vCREATDDT", "Created date", FieldType.Timestamp, defaultField: false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, defaultField: false)
        };
    }
}
