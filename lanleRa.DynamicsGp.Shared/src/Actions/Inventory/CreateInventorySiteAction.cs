/*
 * Describes a write action for the "iv-site" entity. A routing attribute binds the action name
 * "taCreateInventorySite" to that entity, and two metadata overrides report the action itself and
 * the 31 input fields it accepts. Both overrides ignore their request and build fresh objects from
 * literals, so every call returns the same content and nothing is shared between calls. Callers
 * can ask for either piece in any order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.Inventory
{
    /// <summary>
    /// The two strings here repeat the action name and entity key passed to ActionMetadata below,
    /// so editing one place without the other leaves the attribute and the reported metadata out of
    /// step.
    /// </summary>
    [EntityAction("taCreateInventorySite", "iv-site")]
    public class CreateInventorySiteAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // No await runs in this method, so the returned task is already complete, and the
            // request argument is never read.
            return new ActionMetadata("taCreateInventorySite", "Create inventory site", ActionType.Write, "iv-site");
        }
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Every field is a string except I_vINCLDDINPLNNNG, the only Bool. Each FieldMetadata
            // pairs a parameter name with a readable label and a type, and the list keeps the
            // order written here. A new list is built on each call, so a caller that modifies it
            // does not affect later calls.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vLOCNCODE", "Location code", FieldType.String),
                new FieldMetadata("I_vLOCNDSCR", "Location description", FieldType.String),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String),
                new FieldMetadata("I_vCITY", "City", FieldType.String),
                new FieldMetadata("I_vSTATE", "State", FieldType.String),
                new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String),
                new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.String),
                new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.String),
                new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.String),
                new FieldMetadata("I_vFAXNUMBR", "Fax number", FieldType.String),
                new FieldMetadata("I_vLocation_Segment", "Location segment", FieldType.String),
                new FieldMetadata("I_vSTAXSCHD", "Sales tax schedule", FieldType.String),
                new FieldMetadata("I_vPCTAXSCH", "Purchases tax schedule", FieldType.String),
                new FieldMetadata("I_vINCLDDINPLNNNG", "Included in planning", FieldType.Bool),
                new FieldMetadata("I_vCCode", "Country code", FieldType.String),
                new FieldMetadata("I_vPORECEIPTBIN", "Purchase receipt bin", FieldType.String),
                new FieldMetadata("I_vPORETRNBIN", "Purchase returns bin", FieldType.String),
                new FieldMetadata("I_vSOFULFILLMENTBIN", "So fulfillment bin", FieldType.String),
                new FieldMetadata("I_vSORETURNBIN", "So return bin", FieldType.String),
                new FieldMetadata("I_vBOMRCPTBIN", "Bom receipt bin", FieldType.String),
                new FieldMetadata("I_vMATERIALISSUEBIN", "Material issues bin", FieldType.String),
                new FieldMetadata("I_vMORECEIPTBIN", "Mo receipt bin", FieldType.String),
                new FieldMetadata("I_vREPAIRISSUESBIN", "Repair issues bin", FieldType.String),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
            };
        }
    }
}
