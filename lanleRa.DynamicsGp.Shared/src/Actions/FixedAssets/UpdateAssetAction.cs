/*
 * Declares the inputs of the update-asset action for the fa-asset entity and holds no state.
 * Unlike the create actions beside it, its metadata passes ActionType.Push, and its key is
 * taCreateAssetID with an -update suffix, used both in the attribute and in GetActionMetadata.
 * GetFields returns a fixed list of identity, acquisition, maintenance, manufacturer, location and
 * date fields, four of them lists of string codes, ahead of the five user-defined strings.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

/// <summary>
/// The -update suffix sets this key apart from a plain taCreateAssetID key; the same string appears
/// unchanged in GetActionMetadata, so edit both together.
/// </summary>
[EntityAction("taCreateAssetID-update", "fa-asset")]
public class UpdateAssetAction : GpBaseAction
{
    /// <summary>
    /// Ignores the request and returns constant values; the action type is Push here rather than
    /// default.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateAssetID-update", "Update asset", ActionType.Push, "fa-asset");
    }

    /// <summary>
    /// Returns the same 39 descriptors in the same order on every call, in a newly built list,
    /// without reading the request.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Asset type runs 1 to 3, asset status 1 to 4 and property type 1 to 9, while update if
        // exists alone starts at 0: "0" is Create only, "1" Update if exists and "2" Create, do
        // not update. The suffix ID and both quantities are integers, acquisition cost, assessed
        // value and the three maintenance totals are decimals, and the six date fields are
        // DateTime. Blank lines only group the entries and change nothing in the list.
        return
        [
            new FieldMetadata("I_vASSETID", "Asset ID", FieldType.String, false),
            new FieldMetadata("I_vASSETIDSUF", "Asset suffix ID", FieldType.Integer, false),
            new FieldMetadata("I_vSHRTNAME", "Short name", FieldType.String, false),
            new FieldMetadata("I_vASSETDESC", "Asset description", FieldType.String, false),
            new FieldMetadata("I_vEXTASSETDESC", "Extended description", FieldType.String, false),
            new FieldMetadata("I_vMaster_Asset_ID", "Master asset ID", FieldType.String, false),
            new FieldMetadata("I_vSTRUCTUREID", "Structure ID", FieldType.String, false),
            new FieldMetadata("I_vASSETCLASSID", "Asset class ID", FieldType.String, false),
            new FieldMetadata("I_vLOCATNID", "Location ID", FieldType.String, false),

            new FieldMetadata("I_vACQDATE", "Acquisition date", FieldType.DateTime, false),
            new FieldMetadata("I_vAcquisition_Cost", "Acquisition cost", FieldType.Decimal, false),
            new FieldMetadata("I_vASSETTYPE", "Asset type", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "New"),
                    new FieldListItemMetadata("2", "Used"),
                    new FieldListItemMetadata("3", "Leased")
                ]
            },
            new FieldMetadata("I_vASSETSTATUS", "Asset status", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Active"),
                    new FieldListItemMetadata("2", "Deleted"),
                    new FieldListItemMetadata("3", "Partial open"),
                    new FieldListItemMetadata("4", "Retired")
                ]
            },
            new FieldMetadata("I_vPROPTYPE", "Property type", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "Personal"),
                    new FieldListItemMetadata("2", "Personal, listed"),
                    new FieldListItemMetadata("3", "Real"),
                    new FieldListItemMetadata("4", "Real, listed"),
                    new FieldListItemMetadata("5", "Real, conservation"),
                    new FieldListItemMetadata("6", "Real, energy"),
                    new FieldListItemMetadata("7", "Real, farms"),
                    new FieldListItemMetadata("8", "Real, low-income housing"),
                    new FieldListItemMetadata("9", "Amortization"),
                ]
            },
            new FieldMetadata("I_vASSETQTY", "Quantity", FieldType.Integer, false),
            new FieldMetadata("I_vASSETBEGQTY", "Beginning quantity", FieldType.Integer, false),
            new FieldMetadata("I_vASSETCURRMAINT", "Current year maintenance", FieldType.Decimal, false),
            new FieldMetadata("I_vASSETYTDMAINT", "YTD maintenance", FieldType.Decimal, false),
            new FieldMetadata("I_vASSETLTDMAINT", "LTD maintenance", FieldType.Decimal, false),
            new FieldMetadata("I_vLASTMAINTDATE", "Last maintenance date", FieldType.DateTime, false),
            new FieldMetadata("I_vASSESSEDVALUE", "Assessed value", FieldType.Decimal, false),
            new FieldMetadata("I_vMFGRNAME", "Manufacturers name", FieldType.String, false),
            new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.String, false),
            new FieldMetadata("I_vMODELNUMBER", "Model number", FieldType.String, false),
            new FieldMetadata("I_vWARRENTYDATE", "Warranty date", FieldType.DateTime, false),
            new FieldMetadata("I_vCUSTODIAN", "Custodian", FieldType.String, false),
            new FieldMetadata("I_vDATEADDED", "Date added", FieldType.DateTime, false),
            new FieldMetadata("I_vDELETEDATE", "Date deleted", FieldType.DateTime, false),
            new FieldMetadata("I_vPhysical_Location_ID", "Physical location ID", FieldType.String, false),
            new FieldMetadata("I_vAsset_Label", "Asset label", FieldType.String, false),
            new FieldMetadata("I_vVerified_Date", "Verified date", FieldType.DateTime, false),
            new FieldMetadata("I_vPIN", "Pin", FieldType.String, false),
            new FieldMetadata("I_vACCTGRPID", "Account group ID", FieldType.String, false),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update"),
                ]
            },

            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
        ];
    }
}
