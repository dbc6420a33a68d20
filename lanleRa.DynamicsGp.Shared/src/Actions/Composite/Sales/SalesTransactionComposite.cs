/*
 * Declares four composite actions on the rm-sales-trx entity: delete, note, update and void. Each
 * takes its fields and definition from SalesTransactionCompositeDefinitions. The classes hold no
 * state. Each metadata and field method builds a new result and returns it as an already completed
 * task. GetDefinition returns its value directly. Of the four, only delete sets a confirmation
 * prompt with button labels.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// The attribute's action id and entity name must stay identical to those passed to ActionMetadata
/// below.
/// </summary>
[EntityAction("rm-sales-trx-delete", "rm-sales-trx")]
public sealed class RmSalesTrxDeleteAction : GpCompositeAction
{
		public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
	{
		// Delete is the only action in this file with ActionType.Delete and the only one that
		// carries confirmation texts.
		return Task.FromResult(new ActionMetadata("rm-sales-trx-delete", "Delete sales transaction", ActionType.Delete, "rm-sales-trx")
		{
			ConfirmationPrompt = "Are you sure you want to delete this sales transaction?",
			ConfirmationButton = "Delete",
			CancelButton = "Cancel"
		});
	}

	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
		Task.FromResult(SalesTransactionCompositeDefinitions.GetDeleteActionFields().Fields);

	/// <summary>
	/// Unlike the two metadata methods, GetDefinition is synchronous and returns the helper's
	/// definition directly.
	/// </summary>
	public override ActionDefinition GetDefinition() =>
		SalesTransactionCompositeDefinitions.GetDeleteActionDefinition();
}

[EntityAction("rm-sales-trx-note", "rm-sales-trx")]
public sealed class RmSalesTrxNoteAction : GpCompositeAction
{
		public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
	{
		return Task.FromResult(new ActionMetadata("rm-sales-trx-note", "Add/update sales transaction note", ActionType.AddUpdateNote, "rm-sales-trx"));
	}

	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
		Task.FromResult(SalesTransactionCompositeDefinitions.GetNoteActionFields().Fields);

	public override ActionDefinition GetDefinition() =>
		SalesTransactionCompositeDefinitions.GetNoteActionDefinition();
}

[EntityAction("rm-sales-trx-update", "rm-sales-trx")]
public sealed class RmSalesTrxUpdateAction : GpCompositeAction
{
		public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
	{
		// Update is the only action here reported as ActionType.Update.
		return Task.FromResult(new ActionMetadata("rm-sales-trx-update", "Update sales transaction", ActionType.Update, "rm-sales-trx"));
	}

	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
		Task.FromResult(SalesTransactionCompositeDefinitions.GetUpdateActionFields().Fields);

	public override ActionDefinition GetDefinition() =>
		SalesTransactionCompositeDefinitions.GetUpdateActionDefinition();
}

[EntityAction("rm-sales-trx-void", "rm-sales-trx")]
public sealed class RmSalesTrxVoidAction : GpCompositeAction
{
		public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
	{
		// Void reports ActionType.AddUpdateNote, the same type as the note action above. Unlike
		// the receivables void action, it sets no confirmation texts.
		return Task.FromResult(new ActionMetadata("rm-sales-trx-void", "Void sales transaction", ActionType.AddUpdateNote, "rm-sales-trx"));
	}

	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
		Task.FromResult(SalesTransactionCompositeDefinitions.GetVoidActionFields().Fields);

	public override ActionDefinition GetDefinition() =>
		SalesTransactionCompositeDefinitions.GetVoidActionDefinition();
}
