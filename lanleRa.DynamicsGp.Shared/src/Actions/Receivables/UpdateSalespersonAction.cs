/*
 * Publishes the schema for an Update action on the rm-salesperson entity. GetActionMetadata
 * returns the action descriptor and GetFields the inputs: identity and linked employee and vendor
 * IDs, name parts, address and phone data, commission settings and running totals, history flags,
 * dates, create or update behaviour and user-defined strings. Both methods ignore the request and
 * build their results anew on each call, so a caller can change the returned list without side
 * effects.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// The same id and entity are repeated in GetActionMetadata; keep both copies identical.
/// </summary>
[EntityAction("taCreateSalesperson-update", "rm-salesperson")]
public class UpdateSalespersonAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Split over two lines only for width; the arguments match the attribute on the class.
        return new ActionMetadata("taCreateSalesperson-update", "Update salesperson", ActionType.Update,
            "rm-salesperson");
    }

    /// <summary>
    /// Value types are declared per field: Double for percentages and money totals, Integer for the
    /// commission applied-to and destination codes, Date for the modified and created dates, and
    /// Boolean for the history and requester flags.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Two fields are list-typed. I_vINACTIVE takes "0" for active or "1" for inactive, and
        // I_vUpdateIfExists takes "0" create only, "1" update if exists or "2" create without
        // updating. The integer codes I_vCOMAPPTO and I_vCOMMDEST have no ListItems, so the schema
        // publishes no permitted values for them and callers must know the codes themselves.
        return new List<FieldMetadata>
        {
            new("I_vSLPRSNID", "Salesperson ID", FieldType.String),
            new("I_vSALSTERR", "Sales territory", FieldType.String),
            new("I_vEMPLOYID", "Employee ID", FieldType.String),
            new("I_vVENDORID", "Vendor ID", FieldType.String),
            new("I_vSLPRSNFN", "Salespersons first name", FieldType.String),
            new("I_vSPRSNSMN", "Salespersons middle name", FieldType.String),
            new("I_vSPRSNSLN", "Salespersons last name", FieldType.String),
            new("I_vADDRESS1", "Address 1", FieldType.String),
            new("I_vADDRESS2", "Address 2", FieldType.String),
            new("I_vADDRESS3", "Address 3", FieldType.String),
            new("I_vCITY", "City", FieldType.String),
            new("I_vSTATE", "State", FieldType.String),
            new("I_vZIP", "Zip", FieldType.String),
            new("I_vCOUNTRY", "Country", FieldType.String),
            new("I_vPHONE1", "Phone 1", FieldType.String),
            new("I_vPHONE2", "Phone 2", FieldType.String),
            new("I_vPHONE3", "Phone 3", FieldType.String),
            new("I_vFAX", "Fax", FieldType.String),
            new("I_vINACTIVE", "Inactive", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Active"),
                    new("1", "Inactive")
                }
            },
            new("I_vCOMMCODE", "Commission code", FieldType.String),
            new("I_vCOMPRCNT", "Commission percent", FieldType.Double),
            new("I_vSTDCPRCT", "Standard commission percent", FieldType.Double),
            new("I_vCOMAPPTO", "Commission applied to", FieldType.Integer),
            new("I_vCOSTTODT", "Cost to date", FieldType.Double),
            new("I_vCSTLSTYR", "Cost last year", FieldType.Double),
            new("I_vTTLCOMTD", "Total commissions to date", FieldType.Double),
            new("I_vTTLCOMLY", "Total commissions last year", FieldType.Double),
            new("I_vCOMSLTDT", "Commissioned sales to date", FieldType.Double),
            new("I_vCOMSLLYR", "Commissioned sales last year", FieldType.Double),
            new("I_vNCOMSLTD", "Non-commissioned sales to date", FieldType.Double),
            new("I_vNCOMSLYR", "Non-commissioned sales last year", FieldType.Double),
            new("I_vKPCALHST", "Keep calendar history", FieldType.Boolean),
            new("I_vKPERHIST", "Keep period history", FieldType.Boolean),
            new("I_vMODIFDT", "Modified date", FieldType.Date),
            new("I_vCREATDDT", "Created date", FieldType.Date),
            new("I_vCOMMDEST", "Commission destination", FieldType.Integer),
            new("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Create only"),
                    new("1", "Update if exists"),
                    new("2", "Create, do not update")
                }
            },
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
    }
}
