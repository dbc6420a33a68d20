/*
 * Declares the inputs of the taCreateBookClass action for the book-class entity and holds no state
 * of its own. The EntityAction attribute binds the class to that key and entity name,
 * GetActionMetadata returns the same two strings with a display name, and GetFields returns the
 * field descriptors. Several fields are lists whose items pair a string code with a display label,
 * and the rest are plain strings, integers, decimals or booleans. The class overrides two methods
 * of GpBaseAction and adds nothing else.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets;

/// <summary>
/// The key and entity name here are repeated word for word in GetActionMetadata below, so changing
/// one without the other leaves the attribute and the metadata disagreeing.
/// </summary>
[EntityAction("taCreateBookClass", "book-class")]
public class CreateBookClassAction : GpBaseAction
{
    /// <summary>
    /// Ignores the request and returns fixed values; nothing is awaited, so the returned task is
    /// already complete.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The third argument is default rather than a named ActionType member, as in the other
        // create actions alongside it, while UpdateAssetAction passes ActionType.Push here.
        return new ActionMetadata("taCreateBookClass", "Create book class", default, "book-class");
    }

    /// <summary>
    /// Also ignores the request: the same 21 descriptors come back in the same order on every call.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list is built each time, so a caller that edits the result does not change what
        // later calls return. Depreciation method uses codes 1 to 16, averaging convention 1 to
        // 13, switch over 1 and 2 and Tefra flag 1 to 4, while amortization code alone starts at 0
        // for None and runs to 7; for example, Mid-quarter pairs with code "5". Codes are strings,
        // not numbers. Amortization amount is one decimal field whose label covers both an amount
        // and a percentage, and salvage percentage is decimal while both allowance percentages are
        // integers.
        return
        [
            new FieldMetadata("I_vBOOKID", "Book ID", FieldType.String, false),
            new FieldMetadata("I_vASSETCLASSID", "Asset class ID", FieldType.String, false),
            new FieldMetadata("I_vDEPRECIATIONMETHOD", "Depreciation method", FieldType.List, false)
            {
                ListItems =
                [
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
                    new FieldListItemMetadata("16", "Declining balance")
                ]
            },
            new FieldMetadata("I_vAVERAGINGCONV", "Averaging convention", FieldType.List, false)
            {
                ListItems =
                [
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
                    new FieldListItemMetadata("13", "Full period")
                ]
            },
            new FieldMetadata("I_vAMORTIZATIONCODE", "Amortization code", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("0", "None"),
                    new FieldListItemMetadata("1", "Daily"),
                    new FieldListItemMetadata("2", "Weekly"),
                    new FieldListItemMetadata("3", "Monthly"),
                    new FieldListItemMetadata("4", "Quarterly"),
                    new FieldListItemMetadata("5", "Yearly"),
                    new FieldListItemMetadata("6", "Percentage"),
                    new FieldListItemMetadata("7", "Rate")
                ]
            },
            new FieldMetadata("I_vAMORTIZATIONAMOUNT", "Amortization amount/percentage", FieldType.Decimal, false),
            new FieldMetadata("I_vSWITCHOVER", "Switch over", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "No switch"),
                    new FieldListItemMetadata("2", "Straight-line")
                ]
            },
            new FieldMetadata("I_vORIGINALLIFEYEARS", "Original life years", FieldType.Integer, false),
            new FieldMetadata("I_vORIGINALLIFEDAYS", "Original life days", FieldType.Integer, false),
            new FieldMetadata("I_vInitial_Allowance_Perc", "Initial allowance percentage", FieldType.Integer, false),
            new FieldMetadata("I_vSPECDEPRALLOW", "Special depreciation allowance", FieldType.Boolean, false),
            new FieldMetadata("I_vSPECDEPRALLOWPCT", "Special depreciation allowance percent", FieldType.Integer, false),
            new FieldMetadata("I_vSALVAGEPCT", "Salvage percentage", FieldType.Decimal, false),
            new FieldMetadata("I_vSALVAGEEST", "Salvage estimate", FieldType.Boolean, false),
            new FieldMetadata("I_vLUXAUTOIND", "Luxury auto", FieldType.Boolean, false),
            new FieldMetadata("I_vTEFRAFLAG", "Tefra flag", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata("1", "None"),
                    new FieldListItemMetadata("2", "Full credit reduce cost by 50%"),
                    new FieldListItemMetadata("3", "Full credit reduce cost by 100%"),
                    new FieldListItemMetadata("4", "Reduce ITC % by 2 points")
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
