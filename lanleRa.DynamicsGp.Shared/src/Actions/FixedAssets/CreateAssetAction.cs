/*
 * Describes an asset-creation action to the connector framework. The EntityAction attribute
 * registers the class under the id "taCreateAssetID-create" and the entity "fa-asset".
 * GetActionMetadata reports that id as a Create action named "Create asset", and GetFields returns
 * the input fields a caller may supply. Neither method reads its MetadataRequest or awaits
 * anything, so both return already-completed tasks with the same content on every call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

/// <summary>
/// The id and entity key here are repeated as literals in GetActionMetadata, so changing one
/// without the other makes the registered action and its reported metadata disagree.
/// </summary>
[EntityAction("taCreateAssetID-create", "fa-asset", false)]
public class CreateAssetAction : GpBaseAction
{
    /// <summary>
    /// The request argument is ignored. Task.FromResult only satisfies the Task return type of the
    /// override; the metadata is built synchronously.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Display name and ActionType.Create are what this action reports about itself. The id and
        // the "fa-asset" key must stay identical to the attribute above.
        var action = new ActionMetadata("taCreateAssetID-create", "Create asset", ActionType.Create, "fa-asset");

        return Task.FromResult(action);
    }

    /// <summary>
    /// Builds a new list and new FieldMetadata objects on each call, so a caller that edits the
    /// result cannot affect what later callers receive.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each entry pairs a field key, a readable label and a FieldType. The four List fields
        // carry fixed code/label pairs with string codes. Asset type, status and property type
        // codes start at "1", while Update if exists starts at "0" for Create only. Asset ID and
        // the Short suffix ID lead the list, as they do in the book, ITC and insurance actions.
        // Account group ID also appears in the asset class action.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("I_vASSETID", "Asset ID", FieldType.String),
            new FieldMetadata("I_vASSETIDSUF", "Asset suffix ID", FieldType.Short),
            new FieldMetadata("I_vSHRTNAME", "Short name", FieldType.String),
            new FieldMetadata("I_vASSETDESC", "Asset description", FieldType.String),
            new FieldMetadata("I_vEXTASSETDESC", "Extended description", FieldType.String),
            new FieldMetadata("I_vMaster_Asset_ID", "Master asset ID", FieldType.String),
            new FieldMetadata("I_vSTRUCTUREID", "Structure ID", FieldType.String),
            new FieldMetadata("I_vASSETCLASSID", "Asset class ID", FieldType.String),
            new FieldMetadata("I_vLOCATNID", "Location ID", FieldType.String),
            new FieldMetadata("I_vACQDATE", "Acquisition date", FieldType.Date),
            new FieldMetadata("I_vAcquisition_Cost", "Acquisition cost", FieldType.Float),
            new FieldMetadata("I_vASSETTYPE", "Asset type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "New"),
                    new FieldListItemMetadata("2", "Used"),
                    new FieldListItemMetadata("3", "Leased"),
                }
            },
            new FieldMetadata("I_vASSETSTATUS", "Asset status", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Active"),
                    new FieldListItemMetadata("2", "Deleted"),
                    new FieldListItemMetadata("3", "Partial open"),
                    new FieldListItemMetadata("4", "Retired"),
                }
            },
            new FieldMetadata("I_vPROPTYPE", "Property type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Personal"),
                    new FieldListItemMetadata("2", "Personal, listed"),
                    new FieldListItemMetadata("3", "Real"),
                    new FieldListItemMetadata("4", "Real, listed"),
                    new FieldListItemMetadata("5", "Real, conservation"),
                    new FieldListItemMetadata("6", "Real, energy"),
                    new FieldListItemMetadata("7", "Real, farms"),
                    new FieldListItemMetadata("8", "Real, low-income housing"),
                    new FieldListItemMetadata("9", "Amortization"),
                }
            },
            new FieldMetadata("I_vASSETQTY", "Quantity", FieldType.Short),
            new FieldMetadata("I_vASSETBEGQTY", "Beginning quantity", FieldType.Short),
            new FieldMetadata("I_vASSETCURRMAINT", "Current year maintenance", FieldType.Float),
            new FieldMetadata("I_vASSETYTDMAINT", "YTD maintenance", FieldType.Float),
            new FieldMetadata("I_vASSETLTDMAINT", "LTD maintenance", FieldType.Float),
            new FieldMetadata("I_vLASTMAINTDATE", "Last maintenance date", FieldType.Date),
            new FieldMetadata("I_vASSESSEDVALUE", "Assessed value", FieldType.Float),
            new FieldMetadata("I_vMFGRNAME", "Manufacturers name", FieldType.String),
            new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.String),
            new FieldMetadata("I_vMODELNUMBER", "Model number", FieldType.String),
            new FieldMetadata("I_vWARRENTYDATE", "Warranty date", FieldType.Date),
            new FieldMetadata("I_vCUSTODIAN", "Custodian", FieldType.String),
            new FieldMetadata("I_vDATEADDED", "Date added", FieldType.Date),
            new FieldMetadata("I_vDELETEDATE", "Date deleted", FieldType.Date),
            new FieldMetadata("I_vPhysical_Location_ID", "Physical location ID", FieldType.String),
            new FieldMetadata("I_vAsset_Label", "Asset label", FieldType.String),
            new FieldMetadata("I_vVerified_Date", "Verified date", FieldType.Date),
            new FieldMetadata("I_vPIN", "Pin", FieldType.String),
            new FieldMetadata("I_vACCTGRPID", "Account group ID", FieldType.String),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update"),
                }
            },
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
        };

        // The list is handed back without being cached, so edits to the entries above take effect
        // on the next call.
        return Task.FromResult(fields);
    }
}
