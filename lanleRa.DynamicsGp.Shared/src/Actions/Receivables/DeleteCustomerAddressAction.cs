/*
 * Describes a delete action named taDeleteCustomerAddress on the rm-customer entity: the class
 * attribute registers it, GetActionMetadata reports its name, label and delete type, and GetFields
 * lists its eight inputs. Both methods return fixed data and contain no await, so the tasks they
 * return are already complete.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Response;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

/// <summary>
/// The name and entity key here repeat the ones GetActionMetadata returns, so changing one calls
/// for the same change in the other.
/// </summary>
[EntityActionAttribute("taDeleteCustomerAddress", "rm-customer", false)]
public class DeleteCustomerAddressAction : GpBaseAction
{
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata
        ("taDeleteCustomerAddress",
                "Delete customer address",
                ActionType.delete,
                "rm-customer");
    }

    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // A fresh list is built on each call; every field is text except I_vRequesterTrx, which is
        // a boolean.
        return new List<FieldMetadata>
        {
        new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.text, false)
    {      },
        new FieldMetadata("I_vADRSCODE", "Address code", FieldType.text, false)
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
