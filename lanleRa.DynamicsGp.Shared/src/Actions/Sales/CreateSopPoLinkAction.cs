/*
 * Describes the taSopToPopLink create action, which links a purchasing document to a sales
 * document, as metadata only. GetActionMetadata returns the fixed identity, and GetFields returns
 * a flat parameter list with no coded choices. The request is not read by either method.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Entity action that maps to the Dynamics GP taSopToPopLink native business procedure.
/// Create a symbolic link between a purchasing document (PO) and a sales document (SOP).
/// </summary>
[EntityAction("taSopToPopLink", "rm-sales-trx", false)]
public class CreateSopPoLinkAction : GpBaseAction
{
    /// <summary>
    /// Builds the action identity from constants. The request is ignored.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The name and the rm-sales-trx entity repeat the EntityAction attribute and must stay
        // identical to it.
        return new ActionMetadata("taSopToPopLink", "Create sop po link",
            ActionType.Create, "rm-sales-trx");
    }

    /// <summary>
    /// Returns a new list built from literals on each call.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // No field here carries a ListItems set, so every value is free-form within its FieldType.
        // The vendor, currency and shipping method are plain strings.
        return
        [
            new FieldMetadata("I_vSOPTYPE",
                "SOP type", FieldType.Integer),
            new FieldMetadata("I_vSOPNUMBE",
                "SOP number", FieldType.String),
            new FieldMetadata("I_vVENDORID",
                "Vendor ID", FieldType.String),
            new FieldMetadata("I_vDOCDATE",
                "Document date", FieldType.Date),
            new FieldMetadata("I_vCURNCYID",
                "Currency ID", FieldType.String),
            new FieldMetadata("I_vSHIPMTHD",
                "Shipping method", FieldType.String),
            new FieldMetadata("I_vUSERID",
                "User ID", FieldType.String),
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
