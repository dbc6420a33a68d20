/*
 * Describes the update action for vendor addresses under the pm-vendor entity. The attribute and
 * GetActionMetadata share the action id taCreateVendorAddress-update, and GetFields lists the
 * address, contact, phone, tax and user-defined inputs. Neither method reads its request, so the
 * metadata and field list are the same on every call. Most fields are strings; the exceptions are
 * a Choice field for update behavior and a Boolean for the requester flag.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// The action id ends in -update even though its name begins with taCreate. Keep it equal to the
/// ActionId string below so both descriptions of this action agree.
/// </summary>
[EntityActionAttribute("taCreateVendorAddress-update", "pm-vendor")]
public class UpdateVendorAddressAction : GpBaseAction {
    /// <summary>
    /// Builds a fresh object per call from constants. The request is ignored, and the task
    /// completes without awaiting anything.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata
        {
            ActionId = "taCreateVendorAddress-update",
            Name = "Update vendor address",
            ActionType = ActionType.Update,
            ParentEntityId = "pm-vendor"
        };
    }

    /// <summary>
    /// Types are emitted as enum member names through nameof, so nameof(FieldType.Boolean) yields
    /// "Boolean". Callers receive the fields in the order they are listed below.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // I_vUpdateIfExists uses the same three string ids as in the PA vendor action: 0 for
        // create only, 1 for update if exists, and 2 for create without update. I_vVENDORID and
        // I_vADRSCODE come first in the list, and the five I_vUSRDEFND entries are plain strings
        // with no list of allowed values.
        return new List<FieldMetadata>
        {
            new FieldMetadata { FieldId = "I_vVENDORID", Name = "Vendor ID", Type = nameof(FieldType.String) },

            new FieldMetadata { FieldId = "I_vADRSCODE", Name = "Address code", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUPSZONE", Name = "UPS zone", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vSHIPMTHD", Name = "Shipping method", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vTAXSCHID", Name = "Tax schedule ID", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vVNDCNTCT", Name = "Vendor contact", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vADDRESS1", Name = "Address 1", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vADDRESS2", Name = "Address 2", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vADDRESS3", Name = "Address 3", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vCOUNTRY", Name = "Country", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vCITY", Name = "City", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vSTATE", Name = "State", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vZIPCODE", Name = "Zip code", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPHNUMBR1", Name = "Phone number 1", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPHNUMBR2", Name = "Phone number 2", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPHNUMBR3", Name = "Phone 3", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vFAXNUMBR", Name = "Fax number", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUpdateIfExists", Name = "Update if exists", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Create only"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Update if exists"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Create, do not update"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vRequesterTrx", Name = "Requester transaction", Type = nameof(FieldType.Boolean) },
            new FieldMetadata { FieldId = "I_vCCode", Name = "Country code", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSRDEFND1", Name = "User-defined field 1", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSRDEFND2", Name = "User-defined field 2", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSRDEFND3", Name = "User-defined field 3", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSRDEFND4", Name = "User-defined field 4", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUSRDEFND5", Name = "User-defined field 5", Type = nameof(FieldType.String) }
        };
    }
}
