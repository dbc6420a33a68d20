/*
 * Publishes the metadata for a create action on the rm-customer entity that pairs an item number
 * and a customer number with customer-specific item details, such as the customer's own item
 * number, descriptions, a substitute item and a date range. The class attribute and
 * GetActionMetadata carry the same identifier, and GetFields lists the accepted inputs. Neither
 * method keeps state or reads its request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Unlike the neighbouring rm-customer actions, this identifier has no -create suffix.
/// GetActionMetadata repeats it with exactly the same spelling.
/// </summary>
[EntityAction("taCreateCustomerItems", "rm-customer", false)]
public class CreateCustomerItemAction : GpBaseAction
{
    /// <summary>
    /// Returns a descriptor built only from constants. Nothing is awaited, so the task is complete
    /// on return and the request is never consulted.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata(
            action: "taCreateCustomerItems",
            name: "Create customer item",
            type: ActionType.Create,
            entity: "rm-customer");
    }

    /// <summary>
    /// Builds a new list on each call, in the order declared below, so callers may change the
    /// result without affecting anyone else.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vSTRTDATE and I_vENDDATE are typed DateTime, I_vRequesterTrx is Boolean, and every
        // other field is a String; no field here has ListItems. The user-defined keys come in
        // three spellings: I_vUSERDEF1 and 2, I_vUSRDEF03 to 05, and I_vUSRDEFND1 to 5. Each is a
        // distinct key even where labels look alike, such as "User defined 3" against
        // "User-defined field 3".
        return
        [
            new FieldMetadata(
                "I_vITEMNMBR",
                "Item number",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCUSTNMBR",
                "Customer number",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCUSTITEMNMBR",
                "Customer item number",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCUSTITEMDESC",
                "Customer item description",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCUSTITEMSHORNAME",
                "Customer item short name",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vCUSTITEMGENERICDESC",
                "Customer item generic description",
                FieldType.String
            ),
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
                "I_vUSRDEF03",
                "User defined 3",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEF04",
                "User defined 4",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vUSRDEF05",
                "User defined 5",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSUBITEMNMBR",
                "Substitute item number",
                FieldType.String
            ),
            new FieldMetadata(
                "I_vSTRTDATE",
                "Start date",
                FieldType.DateTime
            ),
            new FieldMetadata(
                "I_vENDDATE",
                "End date",
                FieldType.DateTime
            ),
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
