/*
 * Describes the billing cycle note action. PaBillingCycleCompositeDefinitions builds a
 * script-typed definition and the input field list. PaBillingCycleNoteAction, registered as
 * "pa-billing-cycle-note", hands both to the routing layer along with its metadata. Both are
 * rebuilt on every call and no state is shared.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared.Helpers;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

#region Definitions

internal static class PaBillingCycleCompositeDefinitions
{
    public static ActionDefinition GetNoteActionDefinition()
    {
        // PABILLCYCLEID is the only key column handed to the script builder, and it matches the
        // one field GetNoteActionFields marks Required, so rename both together.
        var keyFields = new List<string> { "PABILLCYCLEID" };
        ActionDefinition definition = new ActionDefinition
        {
            Script = ModuleHelper.GetNoteActionScript("PA02000", keyFields, "NOTEINDX"), Type = ActionDefinition.ActionType.Script
        };
        return definition;
    }

    public static FieldMetadataResponse GetNoteActionFields()
    {
        List<FieldMetadata> fields =
        [
            new("PABILLCYCLEID", "Billing cycle ID", FieldType.Text, false) { Required = true },
            new("Note", "Note", FieldType.LongText, false),
            new("Append", "Append to existing note", FieldType.Boolean, false),
            new("AddDate", "Add date and time", FieldType.Boolean, false)
        ];

        FieldMetadataResponse response = new FieldMetadataResponse
        {
            Fields = fields
        };

        return response;
    }
}

#endregion

#region Actions

/// <summary>
/// Binds the billing cycle composite action definitions to the shared action routing system.
/// </summary>
[EntityAction("pa-billing-cycle-note", "pa-billing-cycle", false)]
public sealed class PaBillingCycleNoteAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The ID and entity repeat the EntityAction attribute arguments and must stay identical to
        // them.
        ActionMetadata metadata = new ActionMetadata("pa-billing-cycle-note", "Add/update billing cycle note", ActionType.Insert, "pa-billing-cycle");
        return Task.FromResult(metadata);
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Fields is assigned just before return, so the null-forgiving operator holds, and each
        // call gets a newly built list.
        return Task.FromResult(PaBillingCycleCompositeDefinitions.GetNoteActionFields().Fields!);
    }

    public override ActionDefinition GetDefinition()
    {
        return PaBillingCycleCompositeDefinitions.GetNoteActionDefinition();
    }
}

#endregion
