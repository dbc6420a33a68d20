/*
 * Declares six stateless composite actions, each pairing an EntityAction key with matching
 * metadata and with field and definition lookups from a static definitions class. Four of them,
 * add, update, delete and email, act on the pm-vendor-address entity and read
 * VendorAddressCompositeDefinitions. The note and update actions for the plain pm-vendor entity
 * read VendorCompositeDefinitions instead. Each GetActionMetadata returns a completed task with
 * the key, display name, ActionType and entity; GetFields unwraps the Fields list from the
 * matching definitions call, and GetDefinition forwards that class's definition. Only the delete
 * action adds confirmation text to its metadata.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing;

/// <summary>
/// Composite action for adding Purchase Vendor Address.
/// </summary>
/// <remarks>
/// Metadata is loaded from VendorAddressCompositeDefinitions.
/// </remarks>
[EntityAction("pm-vendor-address-add", "pm-vendor-address")]
public sealed class PmVendorAddressAddAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Action and entity strings match the attribute on the class, so keep both in step when
        // renaming.
        var metadata = new ActionMetadata(
            action: "pm-vendor-address-add",
            name: "Add vendor address",
            type: ActionType.Add,
            entity: "pm-vendor-address");

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Add, update, delete and email each call their own pair of methods on
        // VendorAddressCompositeDefinitions, so an action's field list and definition are taken
        // from the same named operation.
        return Task.FromResult(VendorAddressCompositeDefinitions.GetAddActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition? GetDefinition()
    {
        return VendorAddressCompositeDefinitions.GetAddActionDefinition();
    }
}

/// <summary>
/// Composite action for updating Purchase Vendor Address.
/// </summary>
/// <remarks>
/// Metadata is loaded from VendorAddressCompositeDefinitions.
/// </remarks>
[EntityAction("pm-vendor-address-update", "pm-vendor-address")]
public sealed class PmVendorAddressUpdateAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Uses ActionType.Update, where the email and note actions in this file use Upsert.
        var metadata = new ActionMetadata(
            action: "pm-vendor-address-update",
            name: "Update vendor address",
            type: ActionType.Update,
            entity: "pm-vendor-address");

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(VendorAddressCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition? GetDefinition()
    {
        return VendorAddressCompositeDefinitions.GetUpdateActionDefinition();
    }
}

/// <summary>
/// Composite action for deleting Purchase Vendor Address.
/// </summary>
/// <remarks>
/// Metadata is loaded from VendorAddressCompositeDefinitions.
/// </remarks>
[EntityAction("pm-vendor-address-delete", "pm-vendor-address")]
public sealed class PmVendorAddressDeleteAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The object initializer adds confirmation text on top of the constructor values. This is
        // the only action here whose metadata carries a prompt, a confirm button label and a
        // cancel button label.
        var metadata = new ActionMetadata(
            action: "pm-vendor-address-delete",
            name: "Delete vendor address",
            type: ActionType.Delete,
            entity: "pm-vendor-address")
        {
            ConfirmationPrompt = "Are you sure you want to delete this vendor address?",
            ConfirmationButton = "Delete",
            CancelButton = "Cancel"
        };

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Delete takes its own field set from GetDeleteActionFields rather than reusing the update
        // fields.
        return Task.FromResult(VendorAddressCompositeDefinitions.GetDeleteActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition? GetDefinition()
    {
        return VendorAddressCompositeDefinitions.GetDeleteActionDefinition();
    }
}

/// <summary>
/// Composite action for adding/updating Purchase Vendor Address Email.
/// </summary>
/// <remarks>
/// Metadata is loaded from VendorAddressCompositeDefinitions.
/// </remarks>
[EntityAction("pm-vendor-address-email", "pm-vendor-address")]
public sealed class PmVendorAddressEmailAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Email is an Upsert on the pm-vendor-address entity, so it is registered under the
        // address entity even though its key names an email operation.
        var metadata = new ActionMetadata(
            action: "pm-vendor-address-email",
            name: "Add/update vendor address email",
            type: ActionType.Upsert,
            entity: "pm-vendor-address");

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(VendorAddressCompositeDefinitions.GetEmailActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition? GetDefinition()
    {
        return VendorAddressCompositeDefinitions.GetEmailActionDefinition();
    }
}

/// <summary>
/// Composite action for adding/updating Purchase Vendor Note.
/// </summary>
/// <remarks>
/// Metadata is loaded from VendorCompositeDefinitions.
/// </remarks>
[EntityAction("pm-vendor-note", "pm-vendor")]
public sealed class PmVendorNoteAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // This action sits among the address actions but targets the pm-vendor entity and reads
        // VendorCompositeDefinitions.
        var metadata = new ActionMetadata(
            action: "pm-vendor-note",
            name: "Add/update vendor note",
            type: ActionType.Upsert,
            entity: "pm-vendor");

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Note fields come from VendorCompositeDefinitions, the same class that PmVendorAddAction
        // and PmVendorUpdateAction use.
        return Task.FromResult(VendorCompositeDefinitions.GetNoteActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition? GetDefinition()
    {
        return VendorCompositeDefinitions.GetNoteActionDefinition();
    }
}

/// <summary>
/// Composite action for updating Purchase Vendor.
/// </summary>
/// <remarks>
/// Metadata is loaded from VendorCompositeDefinitions.
/// </remarks>
[EntityAction("pm-vendor-update", "pm-vendor")]
public sealed class PmVendorUpdateAction : GpCompositeAction
{
    /// <inheritdoc />
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Mirrors PmVendorAddressUpdateAction with pm-vendor strings; the attribute and these
        // values must agree.
        var metadata = new ActionMetadata(
            action: "pm-vendor-update",
            name: "Update vendor",
            type: ActionType.Update,
            entity: "pm-vendor");

        return Task.FromResult(metadata);
    }

    /// <inheritdoc />
    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return Task.FromResult(VendorCompositeDefinitions.GetUpdateActionFields().Fields);
    }

    /// <inheritdoc />
    public override ActionDefinition? GetDefinition()
    {
        // The nullable return type lets the vendor definitions yield null, and this method passes
        // whatever it gets through unchanged.
        return VendorCompositeDefinitions.GetUpdateActionDefinition();
    }
}
