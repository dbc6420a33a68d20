/*
 * Describes a create operation on the "fa-asset" entity under the key "taCreateAssetLease": one
 * method gives the operation's key, label and type, the other the fields it accepts, each with a
 * caption and a value type. Both methods complete synchronously and yield the same content on
 * every call, whatever request they are given.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets
{
    /// <summary>
    /// The attribute carries the same key and entity strings that GetActionMetadata returns, so
    /// when either is changed the other should be changed with it to keep them matched.
    /// </summary>
    [EntityAction("taCreateAssetLease", "fa-asset")]
    public class CreateAssetLeaseAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The method is async but awaits nothing, so it runs to the end on the caller's thread
            // and hands back a task that has already finished.
            return new ActionMetadata("taCreateAssetLease", "Create asset lease", ActionType.Create, "fa-asset");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // A new list is built on each call, so a caller that edits it does not affect later
            // calls. The lease type is a fixed choice of two entries that pair "1" with Capital
            // and "2" with Operating. The keys are strings, not numbers, and there is no "0"
            // entry.
            return new List<FieldMetadata>()
            {
                new FieldMetadata("I_vASSETID", "Asset ID", FieldType.Text),
                new FieldMetadata("I_vASSETIDSUF", "Asset suffix ID", FieldType.Integer),
                new FieldMetadata("I_vLEASECOMPID", "Lease company ID", FieldType.Text),
                new FieldMetadata("I_vLEASETYPE", "Lease type", FieldType.List)
                {
                    ListItems = new System.Collections.Generic.List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "Capital"),
                        new FieldListItemMetadata("2", "Operating")
                    }
                },
                new FieldMetadata("I_vLEASECONTRACTID", "Contract ID", FieldType.Text),
                new FieldMetadata("I_vLEASEPAYMENT", "Lease payment", FieldType.Decimal),
                new FieldMetadata("I_vLEASEINTRATE", "Interest rate", FieldType.Decimal),
                new FieldMetadata("I_vLEASEENDDATE", "End date", FieldType.Date),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text)
            };
        }
    }
}
