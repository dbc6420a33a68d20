/*
 * Describes an update action on the "fa-asset" entity that sets user data on a fixed asset, with
 * an asset ID and a numeric suffix as its first two fields. The attribute and GetActionMetadata
 * share the id "taCreateAssetUserData-update". GetFields returns a new list of fifteen user
 * fields, followed by the common update-if-exists, requester and user-defined entries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets
{
    /// <summary>
    /// The id contains "Create", but the metadata below declares ActionType.Update; the id string
    /// is used as it stands in both places, so it must match exactly.
    /// </summary>
    [EntityAction("taCreateAssetUserData-update", "fa-asset")]
    public class UpdateAssetUserDataAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taCreateAssetUserData-update", "Update asset user data", ActionType.Update,
                "fa-asset");
        }
        
        /// <summary>
        /// User fields 1 to 10 are AlphaNumeric and 11 to 15 are DateTime, whereas the equipment
        /// actions use Date for their date entries. The I_vASSETIDSUF suffix is Numeric, while the
        /// asset ID itself is AlphaNumeric. The update-if-exists list offers the same three string
        /// values "0", "1" and "2" as the create actions, including "Create only".
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            return new List<FieldMetadata>
            {
                new("I_vASSETID", "Asset ID", FieldType.AlphaNumeric),
                new("I_vASSETIDSUF", "Asset suffix ID", FieldType.Numeric),
                new("I_vUSRFIELD1", "User field 1", FieldType.AlphaNumeric),
                new("I_vUSRFIELD2", "User field 2", FieldType.AlphaNumeric),
                new("I_vUSRFIELD3", "User field 3", FieldType.AlphaNumeric),
                new("I_vUSRFIELD4", "User field 4", FieldType.AlphaNumeric),
                new("I_vUSRFIELD5", "User field 5", FieldType.AlphaNumeric),
                new("I_vUSRFIELD6", "User field 6", FieldType.AlphaNumeric),
                new("I_vUSRFIELD7", "User field 7", FieldType.AlphaNumeric),
                new("I_vUSRFIELD8", "User field 8", FieldType.AlphaNumeric),
                new("I_vUSRFIELD9", "User field 9", FieldType.AlphaNumeric),
                new("I_vUSRFIELD10", "User field 10", FieldType.AlphaNumeric),
                new("I_vUSRFIELD11", "User field 11", FieldType.DateTime),
                new("I_vUSRFIELD12", "User field 12", FieldType.DateTime),
                new("I_vUSRFIELD13", "User field 13", FieldType.DateTime),
                new("I_vUSRFIELD14", "User field 14", FieldType.DateTime),
                new("I_vUSRFIELD15", "User field 15", FieldType.DateTime),
                new("I_vUpdateIfExists", "Update if exists", FieldType.List)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    ]
                },
                new("I_vRequesterTrx", "Requester transaction", FieldType.YesNoFlag),
                new("I_vUSRDEFND1", "User-defined field 1", FieldType.AlphaNumeric),
                new("I_vUSRDEFND2", "User-defined field 2", FieldType.AlphaNumeric),
                new("I_vUSRDEFND3", "User-defined field 3", FieldType.AlphaNumeric),
                new("I_vUSRDEFND4", "User-defined field 4", FieldType.AlphaNumeric),
                new("I_vUSRDEFND5", "User-defined field 5", FieldType.AlphaNumeric),
            };
        }
    }
}
