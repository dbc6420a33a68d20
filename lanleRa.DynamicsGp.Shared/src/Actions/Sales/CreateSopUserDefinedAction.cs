/*
 * Reports metadata for an action that writes user-defined values onto a sales transaction
 * identified by SOP type and number. GetActionMetadata returns the Create action id for
 * rm-sales-trx. GetFields returns a fixed list of date, table, text and requester fields.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Creates user-defined fields on a sales transaction.
/// </summary>
[EntityAction("taSopUserDefined", "rm-sales-trx", false)]
public class CreateSopUserDefinedAction : GpBaseAction
{
    /// <summary>
    /// The id and entity key repeat the EntityAction attribute on the class; keep both copies
    /// equal.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taSopUserDefined", "Create sop user defined", ActionType.Create, "rm-sales-trx");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Two groups of similarly named inputs appear. The first is the USRDAT, USRTAB and
        // USERDEF/USRDEF entries, typed as DateTime or String. The second is the trailing
        // USRDEFND1 to USRDEFND5 strings, which most actions here also list. All parameter names
        // are returned exactly as written, irregular spellings included.
        return new List<FieldMetadata>
        {
            new("I_vSOPTYPE", "SOP type", FieldType.Integer, false),
            new("I_vSOPNUMBE", "SOP number", FieldType.String, false),
            new("I_vUSRDAT01", "User defined date 1", FieldType.DateTime, false),
            new("I_vUSRDAT02", "User defined date 2", FieldType.DateTime, false),
            new("I_vUSRTAB01", "User defined table 1", FieldType.String, false),
            new("I_vUSRTAB09", "User defined table 2", FieldType.String, false),
            new("I_vUSRTAB03", "User defined table 3", FieldType.String, false),
            new("I_vUSERDEF1", "User defined 1", FieldType.String, false),
            new("I_vUSERDEF2", "User defined 2", FieldType.String, false),
            new("I_vUSRDEF03", "User defined 3", FieldType.String, false),
            new("I_vUSRDEF04", "User defined 4", FieldType.String, false),
            new("I_vUSRDEF05", "User defined 5", FieldType.String, false),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        };
    }
}
