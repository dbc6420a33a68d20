/*
 * Declares the create action for the "credit-card" entity: a fixed descriptor and its input
 * fields, where the receivable group box is a two-way choice. The rest are plain strings, booleans
 * and dates. Nothing is validated here, and each call returns new objects regardless of the
 * request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Company;

/// <summary>
/// The action key "taCreateCreditCard" has no suffix and is repeated in GetActionMetadata, so the
/// two must be kept equal.
/// </summary>
[EntityAction("taCreateCreditCard", "credit-card")]
public class CreateCreditCardAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateCreditCard", "Create credit card", ActionType.Create, "credit-card");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Builds a new list per call, so callers may change it freely. The created and modified
        // dates are ordinary Date inputs; nothing here fills them in.
        return new List<FieldMetadata>
        {
            new("I_vRCVBGRBX", "Receivable group box", FieldType.ListItem, false)
            {
                // The codes are zero-based: "Bank Card" is sent as "0" and "Charge Card" as "1".
                // Any other value is not offered to callers as a choice.
                ListItems = new List<FieldListItemMetadata>
                {
                    new("0", "Bank Card"),
                    new("1", "Charge Card")
                }
            },
            new("I_vCARDNAME", "Card name", FieldType.String, false),
            new("I_vCBPAYBLE", "Cb payable", FieldType.Boolean, false),
            new("I_vCBRCVBLE", "Cb receivable", FieldType.Boolean, false),
            new("I_vCKBKNUM1", "Checkbook number 1", FieldType.String, false),
            new("I_vACTNUMST", "Account number string", FieldType.String, false),
            new("I_vVENDORID", "Vendor ID", FieldType.String, false),
            new("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
            new("I_vUSERID", "User ID", FieldType.String, false),
            new("I_vCREATDDT", "Created date", FieldType.Date, false),
            new("I_vMODIFDT", "Modified date", FieldType.Date, false),
            new("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
            new("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
            new("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
            new("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
            new("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
        };
    }
}
