/*
 * Describes a prospect-creation action for the Dynamics GP connector. The class is tagged with an
 * action name and an entity key. Its two overrides return fixed metadata: one gives the action's
 * name, label, Create type and entity, and the other gives the flat list of fields a caller can
 * supply. Each call builds new objects with the same contents, so nothing is cached between calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// The action name and entity key here are repeated as literals in GetActionMetadata. Renaming one
/// without the other leaves the attribute and the returned metadata disagreeing.
/// </summary>
[EntityAction("taCreateProspect", "rm-prospect")]
public class CreateProspectAction : GpBaseAction
{
    /// <summary>
    /// Returns a new ActionMetadata on each call, marking the action as a Create on the rm-prospect
    /// entity.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The first and last arguments must stay equal to the attribute's action name and entity
        // key, since both are written out separately.
        return new ActionMetadata("taCreateProspect", "Create prospect", ActionType.Create, "rm-prospect");
    }
    
    /// <summary>
    /// Builds the field list in the order written. All entries are Text except the created and
    /// modified dates, which are Date, and every entry passes false as its last argument.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // None of these fields carries list items, so every value here is free-form, unlike the
        // List fields in the receivables actions.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vPROSPID", "Prospect ID", FieldType.Text, false),
            new FieldMetadata("I_vCUSTNAME", "Customer name", FieldType.Text, false),
            new FieldMetadata("I_vCNTCPRSN", "Contact person", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.Text, false),
            new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.Text, false),
            new FieldMetadata("I_vCITY", "City", FieldType.Text, false),
            new FieldMetadata("I_vSTATE", "State", FieldType.Text, false),
            new FieldMetadata("I_vZIP", "Zip", FieldType.Text, false),
            new FieldMetadata("I_vCOUNTRY", "Country", FieldType.Text, false),
            new FieldMetadata("I_vCUSTCLAS", "Customer class", FieldType.Text, false),
            new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.Text, false),
            new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.Text, false),
            new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.Text, false),
            new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.Text, false),
            new FieldMetadata("I_vFAX", "Fax", FieldType.Text, false),
            new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.Text, false),
            new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.Text, false),
            new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.Text, false),
            new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.Text, false),
            new FieldMetadata("I_vUSER2ENT", "User to enter", FieldType.Text, false),
            new FieldMetadata("I_vCREATDDT", "Created date", FieldType.Date, false),
            new FieldMetadata("I_vMODIFDT", "Modified date", FieldType.Date, false),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
        };
    }
}
