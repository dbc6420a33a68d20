/*
 * Describes the taSopMultiBin create action, which allocates bins for bin-controlled sales lines,
 * as metadata only. GetActionMetadata returns the fixed identity with Create type and the
 * rm-sales-trx entity. GetFields returns the parameter list, including coded lists for quantity
 * type and the bin shortage override. The request passed to either method is not read.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Entity action that maps to the Dynamics GP taSopMultiBin native business procedure.
/// Allocates multibin information for bin-controlled items on sales documents.
/// </summary>
[EntityAction("taSopMultiBin", "rm-sales-trx", false)]
public class CreateSopMultibinAction : GpBaseAction
{
    /// <summary>
    /// Returns constants only. The request is ignored and nothing is awaited.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Its name and entity values repeat those in the EntityAction attribute, so the two must
        // be changed together.
        return new ActionMetadata("taSopMultiBin", "Create sop multibin",
            ActionType.Create, "rm-sales-trx");
    }

    /// <summary>
    /// Builds a new list on every call from literal entries.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The SOP number comes before the SOP type here, the reverse of the sibling actions. The
        // quantity type codes "1" to "5" and their labels match the lot action's list.
        // I_vOverrideBin is a list rather than a Boolean, so its choice is the string code "0" or
        // "1", unlike I_vCreateBin, which is typed Boolean.
        return
        [
            new FieldMetadata("I_vSOPNUMBE",
                "SOP number", FieldType.String),
            new FieldMetadata("I_vSOPTYPE",
                "SOP type", FieldType.Integer),
            new FieldMetadata("I_vITEMNMBR",
                "Item number", FieldType.String),
            new FieldMetadata("I_vLNITMSEQ",
                "Line item sequence", FieldType.Integer),
            new FieldMetadata("I_vCMPNTSEQ",
                "Component sequence", FieldType.Integer),
            new FieldMetadata("I_vBIN",
                "Bin", FieldType.String),
            new FieldMetadata("I_vQTYTYPE",
                "Qty type", FieldType.List)
            {
                ListItems = [
                    new FieldListItemMetadata("1", "On Hand"),
                    new FieldListItemMetadata("2", "Returned"),
                    new FieldListItemMetadata("3", "In Use"),
                    new FieldListItemMetadata("4", "In Service"),
                    new FieldListItemMetadata("5", "Damaged")
                ]
            },
            new FieldMetadata("I_vUOFM",
                "Unit of measure", FieldType.String),
            new FieldMetadata("I_vQUANTITY",
                "Qty", FieldType.Float),
            new FieldMetadata("I_vCreateBin",
                "Create bin on the fly", FieldType.Boolean),
            new FieldMetadata("I_vOverrideBin",
                "Override bin shortage flag", FieldType.List)
            {
                ListItems = [
                    new FieldListItemMetadata("0", "Do not override"),
                    new FieldListItemMetadata("1", "Override")
                ]
            },
            new FieldMetadata("I_vRequesterTrx",
                "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1",
                "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2",
                "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3",
                "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4",
                "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5",
                "User-defined field 5", FieldType.String)
        ];
    }
}
