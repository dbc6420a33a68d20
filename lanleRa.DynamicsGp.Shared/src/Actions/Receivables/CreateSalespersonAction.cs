/*
 * Describes the salesperson create operation on the "rm-salesperson" record. The attribute
 * supplies the routing name, GetActionMetadata reports the same operation as a create, and
 * GetFields returns the accepted inputs. Those inputs cover identity and links to an employee and
 * a vendor, name and address, phones and fax, commission settings, to-date and last-year totals,
 * history flags, modified and created timestamps, an update-if-exists choice, and five
 * user-defined strings. Neither method keeps state or reads its request, so they can be called in
 * any order, and each GetFields call builds a new list.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// This operation name carries a "-create" suffix that the other names lack. The attribute and the
/// metadata must keep that suffix in step.
/// </summary>
[EntityAction("taCreateSalesperson-create", "rm-salesperson")]
public class CreateSalespersonAction : GpBaseAction
{
    /// <summary>
    /// Returns fixed metadata for the salesperson record, independent of the request.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The kind stays ActionType.Create even though the update-if-exists field lets a caller
        // pick code "1", "Update if exists". This metadata therefore describes the operation as a
        // create whatever that field holds. The record key "rm-salesperson" is separate from the
        // "territory" record, although both field lists share keys such as I_vSALSTERR and
        // I_vSLPRSNID. A change to either key moves that operation alone.
        return new ActionMetadata("taCreateSalesperson-create", "Create salesperson", ActionType.Create, "rm-salesperson");
    }

    /// <summary>
    /// Every field is optional, including the salesperson ID. Whether an empty ID is rejected is
    /// left to whatever consumes this input.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Inactive is offered as an enum with "0" and "1" rather than as a Bool like the history
        // flags. Callers therefore send a code string for it.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.String, defaultField: false),
            new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.String, defaultField: false),
            new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSLPRSNFN", "Salespersons first name", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSPRSNSMN", "Salespersons middle name", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSPRSNSLN", "Salespersons last name", FieldType.String, defaultField: false),
            new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, defaultField: false),
            new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, defaultField: false),
            new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, defaultField: false),
            new FieldMetadata("I_vCITY", "City", FieldType.String, defaultField: false),
            new FieldMetadata("I_vSTATE", "State", FieldType.String, defaultField: false),
            new FieldMetadata("I_vZIP", "Zip", FieldType.String, defaultField: false),
            new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, defaultField: false),
            new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.String, defaultField: false),
            new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.String, defaultField: false),
            new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.String, defaultField: false),
            new FieldMetadata("I_vFAX", "Fax", FieldType.String, defaultField: false),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.Enum, defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Active"),
                    new FieldListItemMetadata("1", "Inactive")
                }
            },
            new FieldMetadata("I_vCOMMCODE", "Commission code", FieldType.String, defaultField: false),
            new FieldMetadata("I_vCOMPRCNT", "Commission percent", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vSTDCPRCT", "Standard commission percent", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vCOMAPPTO", "Commission applied to", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vCOSTTODT", "Cost to date", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vCSTLSTYR", "Cost last year", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vTTLCOMTD", "Total commissions to date", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vTTLCOMLY", "Total commissions last year", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vCOMSLTDT", "Commissioned sales to date", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vCOMSLLYR", "Commissioned sales last year", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vNCOMSLTD", "Non-commissioned sales to date", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vNCOMSLYR", "Non-commissioned sales last year", FieldType.Number, defaultField: false),
            new FieldMetadata("I_vKPCALHST", "Keep calendar history", FieldType.Bool, defaultField: false),
            new FieldMetadata("I_vKPERHIST", "Keep period history", FieldType.Bool, defaultField: false),
            new FieldMetadata("I_vMODIFDT", "Modified date", FieldType.Timestamp, defaultField: false),
            new FieldMetadata("I_vCREATDDT", "Created date", FieldType.Timestamp, defaultField: false),
            new FieldMetadata("I_vCOMMDEST", "Commission destination", FieldType.Int, defaultField: false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Enum, defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                }
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Bool, defaultField: false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, defaultField: false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, defaultField: false)
        };
    }
}
