/*
 * Describes a delete action named taDeleteSalespersonRcd on the rm-salesperson entity, built the
 * same way as the customer address action: the attribute registers it, GetActionMetadata reports
 * its label and delete type, and GetFields lists seven inputs, namely the salesperson ID, the
 * requester flag and five user-defined fields.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// Keep this name and entity key equal to the strings GetActionMetadata returns.
/// </summary>
[EntityActionAttribute("taDeleteSalespersonRcd", "rm-salesperson", false)]
public class DeleteSalespersonAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata
        ("taDeleteSalespersonRcd",
                "Delete salesperson",
                ActionType.delete,
                "rm-salesperson");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A new list on each call; only I_vRequesterTrx is a boolean, and the rest are text.
        return new List<FieldMetadata>
        {
        new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.text, false)
    {      },
        new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.boolean, false)
    {      },
        new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.text, false)
    {      },
        new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.text, false)
    {      },
        new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.text, false)
    {      },
        new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.text, false)
    {      },
        new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.text, false)
    {      },
        };
    }
}
