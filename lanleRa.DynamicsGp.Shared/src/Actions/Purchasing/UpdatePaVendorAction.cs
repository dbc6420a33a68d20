/*
 * Describes an update action on the pm-vendor entity for the connector. The attribute and
 * GetActionMetadata carry the same action id and parent entity id. GetFields returns the input
 * fields a caller may supply. Both methods build fixed objects and never read the request, so
 * every call yields the same metadata. Choice fields carry their allowed values as string ids
 * paired with display names.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Purchasing;

/// <summary>
/// The id and parent entity here match the values GetActionMetadata returns, so changing one
/// without the other leaves the two descriptions of this action disagreeing.
/// </summary>
[EntityActionAttribute("taUpdateCreatePAVendorRcd-update", "pm-vendor")]
public class UpdatePaVendorAction : GpBaseAction {
    /// <summary>
    /// Builds a new object from constants on each call. The request argument is not consulted and
    /// nothing is awaited, so the task completes at once with this fixed value.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata
        {
            ActionId = "taUpdateCreatePAVendorRcd-update",
            Name = "Update pa vendor",
            ActionType = ActionType.Update,
            ParentEntityId = "pm-vendor"
        };
    }

    /// <summary>
    /// Field types are given as strings through nameof, so nameof(FieldType.Decimal) becomes
    /// "Decimal", and renaming an enum member changes the string sent to callers. Choice lists hold
    /// ids as strings, not numbers. The two profit type lists share the id "8" for None while their
    /// other ids differ, and I_vPAProfit_Type__CP is a plain Integer with no list.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Callers receive the fields in the order they are declared here. I_vUpdateIfExists offers
        // three ids, 0, 1 and 2, and the same three items appear in the vendor address action.
        return new List<FieldMetadata>
        {
            new FieldMetadata { FieldId = "I_vVENDORID", Name = "Vendor ID", Type = nameof(FieldType.String) },

            new FieldMetadata { FieldId = "I_vVNDCLSID", Name = "Vendor class ID", Type = nameof(FieldType.String) },

            new FieldMetadata { FieldId = "I_vPAddlDefpoformatouse", Name = "Default PO format", Type = nameof(FieldType.Integer) },
            new FieldMetadata { FieldId = "I_vPAUnit_of_Measure", Name = "PA unit of measure", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPAUNITCOST", Name = "PA unit costs", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vPATMProfitType", Name = "Project account profit type--tm", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "1", Name = "Billing rate"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Markup percentage"  },
                    
                    new FieldListItemMetadata { Id = "8", Name = "None"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vPATMProfitAmount", Name = "Project account profit amount--tm", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vPATMProfitPercent", Name = "Project account profit percent--tm", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vPAFFProfitType", Name = "Project account profit type--ff", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "3", Name = "Profit fixed"  },
                    
                    new FieldListItemMetadata { Id = "5", Name = "Total profit"  },
                    
                    new FieldListItemMetadata { Id = "6", Name = "Percent of baseline"  },
                    
                    new FieldListItemMetadata { Id = "8", Name = "None"  }
                    
                } },
            new FieldMetadata { FieldId = "I_vPAFFProfitAmount", Name = "Project account profit amount--ff", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vPAFFProfitPercent", Name = "Project account profit percent--ff", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vPAProfit_Type__CP", Name = "Profit type", Type = nameof(FieldType.Integer) },
            new FieldMetadata { FieldId = "I_vPAProfitAmountCP", Name = "Project account profit amount--cp", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vPAProfitPercentCP", Name = "Project account profit percent--cp", Type = nameof(FieldType.Decimal) },
            new FieldMetadata { FieldId = "I_vPAUD1", Name = "PA user defined 1", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vPAUD2", Name = "PA user defined 2", Type = nameof(FieldType.String) },
            new FieldMetadata { FieldId = "I_vUpdateIfExists", Name = "Update if exists", Type = nameof(FieldType.Choice), ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata { Id = "0", Name = "Create only"  },
                    
                    new FieldListItemMetadata { Id = "1", Name = "Update if exists"  },
                    
                    new FieldListItemMetadata { Id = "2", Name = "Create, do not update"  }
                    
                } }
        };
    }
}
