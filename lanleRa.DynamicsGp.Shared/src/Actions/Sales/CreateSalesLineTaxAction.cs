/*
 * Describes a create action for the rm-sales-line-item entity under the key taSopLineIvcTaxInsert,
 * with the same two-part structure: constant action metadata plus a constant list of input fields,
 * and the request argument is ignored in both. Unlike the component action, this key has no
 * "-create" suffix.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

[EntityAction("taSopLineIvcTaxInsert", "rm-sales-line-item", false)]
public class CreateSalesLineTaxAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The key and entity match the EntityAction attribute above as separate literals;
        // ActionType.Create marks it as a create action.
        return new ActionMetadata("taSopLineIvcTaxInsert", "Create sales line tax", ActionType.Create,
            "rm-sales-line-item");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vTAXTYPE is the only dropdown here, with codes "0" to "2" for regular, freight and
        // miscellaneous tax. Amounts are Decimal fields, and the account is given both as an index
        // number and as a string.
        return new List<FieldMetadata>()
        {
            new("I_vSOPTYPE", "SOP type", FieldType.Number),
            new("I_vTAXTYPE", "Tax type", FieldType.Dropdown){ListItems = new List<FieldListItemMetadata>()
            {
                new("0", "Regular"),
                new("1", "Freight"),
                new("2", "Miscellaneous"),
            }},
            new("I_vSOPNUMBE", "SOP number", FieldType.String),
            new("I_vCUSTNMBR", "Customer number", FieldType.String),
            new("I_vLNITMSEQ", "Line item sequence", FieldType.Number),
            new("I_vSALESAMT", "Details taxable amount for sales", FieldType.Decimal),
            new("I_vFRTTXAMT", "Freight tax amount", FieldType.Decimal),
            new("I_vMSCTXAMT", "Misc tax amount", FieldType.Decimal),
            new("I_vFREIGHT", "Freight", FieldType.Decimal),
            new("I_vMISCAMNT", "Misc amount", FieldType.Decimal),
            new("I_vTAXDTLID", "Tax detail ID", FieldType.String),
            new("I_vACTINDX", "Account index", FieldType.Number),
            new("I_vACTNUMST", "Account number string", FieldType.String),
            new("I_vSTAXAMNT", "Sales tax amount", FieldType.Decimal),
            new("I_vTDTTXSLS", "Tax detail total taxable sales", FieldType.Decimal),
            new("I_vTXDTOTTX", "Tax detail total tax potential", FieldType.Decimal),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
        };
    }
}
