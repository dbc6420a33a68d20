/*
 * Publishes the metadata for a create action on the rm-customer entity that adds a customer
 * address: the action's identity and the input fields a caller may supply. The EntityAction
 * attribute tags the class with an action identifier. GetActionMetadata returns that same
 * identifier with a display name and the Create type, and GetFields returns the field list.
 * Neither method reads its request or touches shared state, so they can be called in any order and
 * any number of times with the same result.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// The identifier taCreateCustomerAddress-create also appears verbatim in GetActionMetadata. The
/// two strings match in every action class shown here, so renaming one without the other would
/// leave them out of step.
/// </summary>
[EntityAction("taCreateCustomerAddress-create", "rm-customer", false)]
public class CreateCustomerAddressAction : GpBaseAction
{
    /// <summary>
    /// Builds the descriptor from constants alone. The request argument is ignored and nothing is
    /// awaited, so the returned task has already completed when the method returns.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            action: "taCreateCustomerAddress-create",
            name: "Create customer address",
            type: ActionType.Create,
            entity: "rm-customer");
    }

    /// <summary>
    /// Returns the input fields in declaration order. A new list is built on every call, so a
    /// caller that adds, removes or reorders entries does not affect later calls. The request is
    /// not read, so every caller gets the same field set.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each entry pairs a key with a display label and a type. Every field is a String except
        // four: I_vINTEGRATIONSOURCE is an Integer, I_vRequesterTrx is a Boolean, and two are
        // Enums whose ListItems give the allowed string codes. For I_vPrint_Phone_NumberGB, code 0
        // is "Do not print" and 1 to 4 pick Phone 1, Phone 2, Phone 3 or Fax. For
        // I_vUpdateIfExists, 0 is "Create only", 1 is "Update if exists" and 2 is "Create, do not
        // update". I_vCOUNTRY and I_vCCode are separate keys, as are the I_vUSERDEF and
        // I_vUSRDEFND groups.
        return
        [
            new FieldMetadata(
                "I_vCUSTNMBR",
                "Customer number",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vADRSCODE",
                "Address code",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSLPRSNID",
                "Salesperson ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUPSZONE",
                "UPS zone",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSHIPMTHD",
                "Shipping method",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vTAXSCHID",
                "Tax schedule ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCNTCPRSN",
                "Contact person",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vADDRESS1",
                "Address 1",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vADDRESS2",
                "Address 2",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vADDRESS3",
                "Address 3",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCOUNTRY",
                "Country",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCITY",
                "City",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSTATE",
                "State",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vZIPCODE",
                "Zip code",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vPHNUMBR1",
                "Phone number 1",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vPHNUMBR2",
                "Phone number 2",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vPHNUMBR3",
                "Phone 3",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vFAX",
                "Fax",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vGPSFOINTEGRATIONID",
                "Gpsfo integration ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vINTEGRATIONSOURCE",
                "Integration source",
                FieldType.Integer
            ),
            new FieldMetadata(
                "I_vINTEGRATIONID",
                "Integration ID",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCCode",
                "Country code",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vLOCNCODE",
                "Location code",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSALSTERR",
                "Sales territory",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vShipToName",
                "Ship to name",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vPrint_Phone_NumberGB",
                "Print phone number",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "Do not print"),
                new FieldListItemMetadata("1", "Phone 1"),
                new FieldListItemMetadata("2", "Phone 2"),
                new FieldListItemMetadata("3", "Phone 3"),
                new FieldListItemMetadata("4", "Fax")} },
            new FieldMetadata(
                "I_vUSERDEF1",
                "User defined 1",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSERDEF2",
                "User defined 2",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUpdateIfExists",
                "Update if exists",
                FieldType.Enum
            ) { ListItems = new List<FieldListItemMetadata> { 
                new FieldListItemMetadata("0", "Create only"),
                new FieldListItemMetadata("1", "Update if exists"),
                new FieldListItemMetadata("2", "Create, do not update")} },
            new FieldMetadata(
                "I_vRequesterTrx",
                "Requester transaction",
                FieldType.Boolean
            ),
            new FieldMetadata(
                "I_vUSRDEFND1",
                "User-defined field 1",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEFND2",
                "User-defined field 2",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEFND3",
                "User-defined field 3",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEFND4",
                "User-defined field 4",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEFND5",
                "User-defined field 5",
                FieldType.String
            ),
        ];
    }
}
