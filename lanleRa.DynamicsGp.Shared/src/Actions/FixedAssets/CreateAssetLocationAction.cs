/*
 * Describes a create operation on the "asset-location" entity under the key "taCreateLocationID":
 * its key, label and type, plus the fifteen fields it accepts. Every field is Text except one Date
 * field, and both methods return the same content on every call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets
{
    /// <summary>
    /// The attribute's key and entity strings match the ones GetActionMetadata returns, and the two
    /// should be kept in step.
    /// </summary>
    [EntityAction("taCreateLocationID", "asset-location")]
    public class CreateAssetLocationAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Nothing here is awaited, so the method completes synchronously and returns an
            // already finished task.
            return new ActionMetadata("taCreateLocationID", "Create asset location", ActionType.Create, "asset-location");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // A fresh list is built on each call. The state, county and city codes are declared as
            // Text like their descriptions, so the declared type gives a caller no reason to
            // expect them to be numeric.
            return new List<FieldMetadata>()
            {
                new FieldMetadata("I_vLOCATNID", "Location ID", FieldType.Text),
                new FieldMetadata("I_vSTATEDESCR", "State description", FieldType.Text),
                new FieldMetadata("I_vCOUNTYDESCR", "County description", FieldType.Text),
                new FieldMetadata("I_vCITYDESCR", "City description", FieldType.Text),
                new FieldMetadata("I_vSTATEABBREV", "State abbreviation", FieldType.Text),
                new FieldMetadata("I_vSTATECD", "State code", FieldType.Text),
                new FieldMetadata("I_vCOUNTYCODE", "County code", FieldType.Text),
                new FieldMetadata("I_vCITYCODE", "City code", FieldType.Text),
                new FieldMetadata("I_vLASTMNTDDATE", "Create date", FieldType.Date),
                new FieldMetadata("I_vLASTMNTDUSERID", "User ID", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text)
            };
        }
    }
}
