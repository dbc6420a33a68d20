/*
 * Publishes the schema for an Update action on the rm-customer entity that changes a customer
 * address record. GetActionMetadata gives the id, label, action type and entity, while GetFields
 * returns the full input list: address lines, contacts and phones, shipping, tax and territory
 * codes, integration identifiers and user-defined slots. Neither method reads its request, so
 * every caller gets the same schema.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// The id with its -update suffix appears here and again in GetActionMetadata; a mismatch would
/// leave the routing attribute and the published metadata naming different actions.
/// </summary>
[EntityAction("taCreateCustomerAddress-update", "rm-customer")]
public class UpdateCustomerAddressAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateCustomerAddress-update", "Update customer address", ActionType.Update,
            "rm-customer");
    }

    /// <summary>
    /// Returns a freshly built list on each call, so a caller that edits the result does not affect
    /// later calls.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Two fields are list-typed and offer fixed string codes. I_vPrint_Phone_NumberGB picks
        // which number to print: "0" none, "1" to "3" the three phones, "4" the fax.
        // I_vUpdateIfExists takes "0" create only, "1" update if exists, or "2" create without
        // updating; for example, a caller sending "1" selects the Update if exists entry. The
        // remaining fields are free strings, except I_vINTEGRATIONSOURCE, which is typed as an
        // integer.
        return new List<FieldMetadata>
        {
            new("I_vCUSTNMBR", "Customer number", FieldType.String),
            new("I_vADRSCODE", "Address code", FieldType.String),
            new("I_vSLPRSNID", "Salesperson ID", FieldType.String),
            new("I_vUPSZONE", "UPS zone", FieldType.String),
            new("I_vSHIPMTHD", "Shipping method", FieldType.String),
            new("I_vTAXSCHID", "Tax schedule ID", FieldType.String),
            new("I_vCNTCPRSN", "Contact person", FieldType.String),
            new("I_vADDRESS1", "Address 1", FieldType.String),
            new("I_vADDRESS2", "Address 2", FieldType.String),
            new("I_vADDRESS3", "Address 3", FieldType.String),
            new("I_vCOUNTRY", "Country", FieldType.String),
            new("I_vCITY", "City", FieldType.String),
            new("I_vSTATE", "State", FieldType.String),
            new("I_vZIPCODE", "Zip code", FieldType.String),
            new("I_vPHNUMBR1", "Phone number 1", FieldType.String),
            new("I_vPHNUMBR2", "Phone number 2", FieldType.String),
            new("I_vPHNUMBR3", "Phone 3", FieldType.String),
            new("I_vFAX", "Fax", FieldType.String),
            new("I_vGPSFOINTEGRATIONID", "Gpsfo integration ID", FieldType.String),
            new("I_vINTEGRATIONSOURCE", "Integration source", FieldType.Integer),
            new("I_vINTEGRATIONID", "Integration ID", FieldType.String),
            new("I_vCCode", "Country code", FieldType.String),
            new("I_vLOCNCODE", "Location code", FieldType.String),
            new("I_vSALSTERR", "Sales territory", FieldType.String),
            new("I_vShipToName", "Ship to name", FieldType.String),
            new("I_vPrint_Phone_NumberGB", "Print phone number", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Do not print"),
                    new("1", "Phone 1"),
                    new("2", "Phone 2"),
                    new("3", "Phone 3"),
                    new("4", "Fax")
                }
            },
            new("I_vUSERDEF1", "User defined 1", FieldType.String),
            new("I_vUSERDEF2", "User defined 2", FieldType.String),
            new("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Create only"),
                    new("1", "Update if exists"),
                    new("2", "Create, do not update")
                }
            },
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String)
        };
    }
}
