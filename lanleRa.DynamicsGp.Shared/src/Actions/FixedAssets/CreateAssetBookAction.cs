/*
 * Describes the asset book creation action. The attribute registers "taCreateAssetBook" under the
 * "fa-book" entity, GetActionMetadata reports it as a Create action named "Create asset book", and
 * GetFields lists the book's input fields. The book is identified by the same asset ID and suffix
 * keys used in the asset-creation action, plus a book ID. Both methods ignore the request and
 * return completed tasks built fresh on each call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

/// <summary>
/// The id and "fa-book" key are repeated in GetActionMetadata and must be kept identical there. The
/// ITC action in this folder registers under the same "fa-book" entity.
/// </summary>
[EntityAction("taCreateAssetBook", "fa-book", false)]
public class CreateAssetBookAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited and the request is unused, so every call yields the same metadata,
    /// wrapped by Task.FromResult.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Display name and Create type are what clients receive for this action. The id and entity
        // key mirror the attribute.
        var action = new ActionMetadata("taCreateAssetBook", "Create asset book", ActionType.Create, "fa-book");

        // Completed task; no asynchronous work happens here.
        return Task.FromResult(action);
    }

    /// <summary>
    /// Returns a new list on each call, so callers may modify the result without changing later
    /// answers.
    /// </summary>
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Four List fields hold fixed code/label pairs. Depreciation method runs from "1" to "16",
        // averaging convention from "1" to "13", and switch over has two choices. Amortization
        // code starts at "0" for None and ends at "7" for Rate. Original life is split into
        // separate years and days fields, both Short. Special depreciation allowance and the three
        // luxury flags are Boolean, while the allowance percent is a separate Float. Update if
        // exists repeats the same three codes used by the asset and ITC actions. The editing user
        // is keyed I_vUSERID here but I_vUSERWHOENTERED in the ITC action.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("I_vASSETID", "Asset ID", FieldType.String),
            new FieldMetadata("I_vASSETIDSUF", "Asset suffix ID", FieldType.Short),
            new FieldMetadata("I_vBOOKID", "Book ID", FieldType.String),
            new FieldMetadata("I_vPLINSERVDATE", "Place in service date", FieldType.Date),
            new FieldMetadata("I_vDATEADDED", "Date added", FieldType.Date),
            new FieldMetadata("I_vDEPRTODATE", "Depreciate to date", FieldType.Date),
            new FieldMetadata("I_vCOSTBASIS", "Cost basis", FieldType.Float),
            new FieldMetadata("I_vSALVAGEVALUE", "Salvage value", FieldType.Float),
            new FieldMetadata("I_vYTDDEPRAMT", "YTD depreciation", FieldType.Float),
            new FieldMetadata("I_vLTDDEPRAMT", "LTD depreciation", FieldType.Float),
            new FieldMetadata("I_vDEPRECIATIONMETHOD", "Depreciation method", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Straight-line orig. life"),
                    new FieldListItemMetadata("2", "Straight-line rem. life"),
                    new FieldListItemMetadata("3", "125%DB"),
                    new FieldListItemMetadata("4", "150% DB"),
                    new FieldListItemMetadata("5", "175% DB"),
                    new FieldListItemMetadata("6", "200% DB"),
                    new FieldListItemMetadata("7", "SOY digits"),
                    new FieldListItemMetadata("8", "Remaining life"),
                    new FieldListItemMetadata("9", "Amortization"),
                    new FieldListItemMetadata("10", "ACRS personal"),
                    new FieldListItemMetadata("11", "ACRS real"),
                    new FieldListItemMetadata("12", "ACRS real MSL"),
                    new FieldListItemMetadata("13", "ACRS LIH"),
                    new FieldListItemMetadata("14", "ACRS foreign real"),
                    new FieldListItemMetadata("15", "No depreciation"),
                    new FieldListItemMetadata("16", "Declining balance"),
                }
            },
            new FieldMetadata("I_vAVERAGINGCONV", "Averaging convention", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Half-year"),
                    new FieldListItemMetadata("2", "Modified half-year"),
                    new FieldListItemMetadata("3", "Mid-month (1st)"),
                    new FieldListItemMetadata("4", "Mid-month (15th)"),
                    new FieldListItemMetadata("5", "Mid-quarter"),
                    new FieldListItemMetadata("6", "Next month"),
                    new FieldListItemMetadata("7", "Full month"),
                    new FieldListItemMetadata("8", "Next year"),
                    new FieldListItemMetadata("9", "Full year"),
                    new FieldListItemMetadata("10", "Full year all year"),
                    new FieldListItemMetadata("11", "None"),
                    new FieldListItemMetadata("12", "Next period"),
                    new FieldListItemMetadata("13", "Full period"),
                }
            },
            new FieldMetadata("I_vSWITCHOVER", "Switch over", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "No switch"),
                    new FieldListItemMetadata("2", "Straight-line"),
                }
            },
            new FieldMetadata("I_vORIGINALLIFEYEARS", "Original life years", FieldType.Short),
            new FieldMetadata("I_vORIGINALLIFEDAYS", "Original life days", FieldType.Short),
            new FieldMetadata("I_vAMORTIZATIONCODE", "Amortization code", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "None"),
                    new FieldListItemMetadata("1", "Daily"),
                    new FieldListItemMetadata("2", "Weekly"),
                    new FieldListItemMetadata("3", "Monthly"),
                    new FieldListItemMetadata("4", "Quarterly"),
                    new FieldListItemMetadata("5", "Yearly"),
                    new FieldListItemMetadata("6", "Percentage"),
                    new FieldListItemMetadata("7", "Rate"),
                }
            },
            new FieldMetadata("I_vAMORTIZATIONAMOUNT", "Amortization amount/percentage", FieldType.Float),
            new FieldMetadata("I_vInitial_Allowance_Perc", "Initial allowance percentage", FieldType.Float),
            new FieldMetadata("I_vSPECDEPRALLOW", "Special depreciation allowance", FieldType.Boolean),
            new FieldMetadata("I_vSPECDEPRALLOWPCT", "Special depreciation allowance percent", FieldType.Float),
            new FieldMetadata("I_vLUXAUTOIND", "Luxury auto", FieldType.Boolean),
            new FieldMetadata("I_vLUXVANTRUCK", "Luxury van or truck", FieldType.Boolean),
            new FieldMetadata("I_vLUXELAUTO", "Luxury electric auto", FieldType.Boolean),
            new FieldMetadata("I_vUSERID", "User ID", FieldType.String),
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

        // The freshly built list is wrapped without caching, so edits above apply on the next
        // call.
        return Task.FromResult(fields);
    }
}
