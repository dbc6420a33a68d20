/*
 * Describes a create operation on the "fa-asset" entity under the key
 * "taCreateAssetUserData-create" and its fields. These are the asset ID and suffix, fifteen
 * numbered user fields, an existing-record mode, a requester checkbox and five user-defined texts.
 * Both methods complete synchronously and return identical content on each call.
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
    /// The key carries a "-create" suffix, which the other actions here do not have. The attribute
    /// and GetActionMetadata use the same suffixed string, so both places need to change together.
    /// </summary>
    [EntityAction("taCreateAssetUserData-create", "fa-asset")]
    public class CreateAssetUserDataAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // ActionType.Create marks the kind of operation, while the second argument is the
            // label that callers see.
            return new ActionMetadata("taCreateAssetUserData-create", "Create asset user data", ActionType.Create, "fa-asset");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // User fields 1 to 10 are declared as Text and fields 11 to 15 as Decimal, so a
            // numeric value such as 12.5 matches only the last five by declared type. The update
            // mode offers the same three keyed entries, "0" to "2", as the purchase action. The
            // requester flag is the only Checkbox field in this list.
            return new List<FieldMetadata>()
            {
                new FieldMetadata("I_vASSETID", "Asset ID", FieldType.Text),
                new FieldMetadata("I_vASSETIDSUF", "Asset suffix ID", FieldType.Integer),
                new FieldMetadata("I_vUSRFIELD1", "User field 1", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD2", "User field 2", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD3", "User field 3", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD4", "User field 4", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD5", "User field 5", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD6", "User field 6", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD7", "User field 7", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD8", "User field 8", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD9", "User field 9", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD10", "User field 10", FieldType.Text),
                new FieldMetadata("I_vUSRFIELD11", "User field 11", FieldType.Decimal),
                new FieldMetadata("I_vUSRFIELD12", "User field 12", FieldType.Decimal),
                new FieldMetadata("I_vUSRFIELD13", "User field 13", FieldType.Decimal),
                new FieldMetadata("I_vUSRFIELD14", "User field 14", FieldType.Decimal),
                new FieldMetadata("I_vUSRFIELD15", "User field 15", FieldType.Decimal),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    }
                },
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Checkbox),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text)
            };
        }
    }
}
