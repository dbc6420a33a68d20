/*
 * Declares three composite actions on the rm-trx entity: add, note and void. Each one reports its
 * metadata, its field list and its action definition. None of them holds state, and the fields and
 * definitions come from ReceivablesTransactionCompositeDefinitions. If an action is renamed or
 * added, the attribute strings, the metadata id and the matching helper call must be changed
 * together. Only the void action sets a confirmation prompt with button labels.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Both attribute strings repeat the id and entity name passed to ActionMetadata in
/// GetActionMetadata, so edit them together.
/// </summary>
[EntityAction("rm-trx-add", "rm-trx")]
public sealed class RmTrxAddAction : GpCompositeAction
{
		public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
	{
		return Task.FromResult(new ActionMetadata("rm-trx-add", "Add receivables transaction", ActionType.Create, "rm-trx"));
	}

	/// <summary>
	/// Takes the Fields list out of the helper's response and returns it as an already completed
	/// task, so nothing is awaited.
	/// </summary>
	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
		Task.FromResult(ReceivablesTransactionCompositeDefinitions.GetAddActionFields().Fields);

	public override ActionDefinition GetDefinition() =>
		ReceivablesTransactionCompositeDefinitions.GetAddActionDefinition();
}

[EntityAction("rm-trx-note", "rm-trx")]
public sealed class RmTrxNoteAction : GpCompositeAction
{
		public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
	{
		return Task.FromResult(new ActionMetadata("rm-trx-note", "Add/update receivables transaction note", ActionType.AddUpdateNote, "rm-trx"));
	}

	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
		Task.FromResult(ReceivablesTransactionCompositeDefinitions.GetNoteActionFields().Fields);

	public override ActionDefinition GetDefinition() =>
		ReceivablesTransactionCompositeDefinitions.GetNoteActionDefinition();
}

[EntityAction("rm-trx-void", "rm-trx")]
public sealed class RmTrxVoidAction : GpCompositeAction
{
		public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
	{
		// Sets the prompt and the button labels on the metadata through an object initializer
		// before wrapping it in a task. Callers therefore get the confirmation texts together with
		// the id, title, type and entity.
		return Task.FromResult(new ActionMetadata("rm-trx-void", "Void receivables transaction", ActionType.AddUpdateNote, "rm-trx")
		{
			ConfirmationPrompt = "Are you sure you want to void this receivables transaction?",
			ConfirmationButton = "Void",
			CancelButton = "Cancel"
		});
	}

	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
		Task.FromResult(ReceivablesTransactionCompositeDefinitions.GetVoidActionFields().Fields);

	public override ActionDefinition GetDefinition() =>
		ReceivablesTransactionCompositeDefinitions.GetVoidActionDefinition();
}
