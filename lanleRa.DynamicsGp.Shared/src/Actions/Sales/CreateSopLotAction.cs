/*
 * Describes the taSopLotAuto-create action on SOP lot distributions as metadata only:
 * GetActionMetadata gives the action identity and GetFields gives the parameter list. Three fields
 * offer fixed lists of coded choices: quantity type, allocation and update behaviour. Dates,
 * quantities and flags use the Date, Float and Boolean types. Both methods ignore the request, so
 * the output never varies by caller.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Entity action that maps to the Dynamics GP taSopLotAuto-create native business procedure.
/// Automatically adds, fulfills, changes, or deletes SOP Work transaction lot distributions.
/// </summary>
[EntityAction("taSopLotAuto-create", "rm-sales-trx", false)]
public class CreateSopLotAction : GpBaseAction
{
    /// <summary>
    /// Ignores the request and awaits nothing. The action identity comes only from the literals
    /// below.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Repeats the procedure name and the entity value from the EntityAction attribute. The
        // "-create" suffix is part of the name in both places, and the two must stay identical.
        return new ActionMetadata("taSopLotAuto-create", "Create sop lot",
            ActionType.Create, "rm-sales-trx");
    }

    /// <summary>
    /// Returns a freshly built list on each call, with no state shared between calls.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // List codes are strings. The allocation and update lists start at "0", but the quantity
        // type list starts at "1", so "0" appears only in the first two. The update behaviour list
        // has three choices: "0" creates only, "1" updates an existing record and "2" creates
        // without updating. The lot to replace is a separate field from the new lot number, so
        // both can be filled in one request.
        return
        [
            new FieldMetadata("I_vSOPTYPE",
                "SOP type", FieldType.Integer),
            new FieldMetadata("I_vSOPNUMBE",
                "SOP number", FieldType.String),
            new FieldMetadata("I_vUSERDATE",
                "User date", FieldType.Date),
            new FieldMetadata("I_vLNITMSEQ",
                "Line item sequence", FieldType.Integer),
            new FieldMetadata("I_vITEMNMBR",
                "Item number", FieldType.String),
            new FieldMetadata("I_vLOCNCODE",
                "Location code", FieldType.String),
            new FieldMetadata("I_vQUANTITY",
                "Qty", FieldType.Float),
            new FieldMetadata("I_vBIN",
                "Bin", FieldType.String),
            new FieldMetadata("I_vCREATEBIN",
                "Create bin on the fly", FieldType.Boolean),
            new FieldMetadata("I_vLOTNUMBR",
                "Lot number", FieldType.String),
            new FieldMetadata("I_vEXPNDATE",
                "Expiration date", FieldType.Date),
            new FieldMetadata("I_vMFGDATE",
                "Manufacture date", FieldType.Date),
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
            new FieldMetadata("I_vRequesterTrx",
                "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vDOCID",
                "Document ID", FieldType.String),
            new FieldMetadata("I_vDROPSHIP",
                "Drop ship", FieldType.Integer),
            new FieldMetadata("I_vQTYFULFI",
                "Qty fulfilled", FieldType.Float),
            new FieldMetadata("I_vALLOCATE",
                "Allocates quantities", FieldType.List)
            {
                ListItems = [
                    new FieldListItemMetadata("0", "Use DOCID default"),
                    new FieldListItemMetadata("1", "Allocate quantities")
                ]
            },
            new FieldMetadata("I_vCMPNTSEQ",
                "Component sequence", FieldType.Integer),
            new FieldMetadata("I_vLOTNUMBRToReplace",
                "Previous lot number", FieldType.String),
            new FieldMetadata("I_vAUTOCREATELOT",
                "Autocreate lot numbers on the fly", FieldType.Boolean),
            new FieldMetadata("I_vUOFM",
                "Unit of measure", FieldType.String),
            new FieldMetadata("I_vDATERECD",
                "Date received", FieldType.Date),
            new FieldMetadata("I_vUpdateIfExists",
                "Update if exists", FieldType.List)
            {
                ListItems = [
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update")
                ]
            },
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
