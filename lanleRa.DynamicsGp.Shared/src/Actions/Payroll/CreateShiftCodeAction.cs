/*
 * Describes one create operation for shift codes to the connector's routing layer. The class
 * attribute registers the action key and entity, GetActionMetadata reports the same key with a
 * display name and the Create type, and GetFields lists the inputs the action accepts. Neither
 * method reads its request or awaits anything, so each returns an already completed task holding
 * fixed data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll
{
    /// <summary>
    /// The key and entity name are repeated in GetActionMetadata below; change both places
    /// together, or the registered action and its reported metadata will disagree.
    /// </summary>
    [EntityAction("taCreateShiftCode-create", "shift-code", false)]
    public class CreateShiftCodeAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taCreateShiftCode-create", "Create shift code", ActionType.Create, "shift-code");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // A new list is built on every call, so a caller that edits it cannot affect later
            // calls.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vSHFTCODE", "Shift code", FieldType.String, false),
                new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.String, false),
                new FieldMetadata("I_vSHFTTYPE", "Shift type", FieldType.SmallInt, false),
                new FieldMetadata("I_vSHFTAMT", "Shift amount", FieldType.Money, false),
                new FieldMetadata("I_vSHFTPCT", "Shift percentage", FieldType.Money, false),
                new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Active"),
                        new FieldListItemMetadata("1", "Inactive"),
                    },
                },
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update"),
                    },
                },
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
            };
        }
    }
}
