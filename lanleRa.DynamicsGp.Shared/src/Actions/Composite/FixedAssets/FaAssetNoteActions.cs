/*
 * Registers three composite actions for fixed assets: a note action on assets, and an add action
 * and a note action on asset books. Each class only forwards. Its attribute and metadata carry the
 * action and entity ids, while its fields and action definition come from
 * AssetCompositeDefinitions or AssetBookCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FixedAssets;

[EntityAction("fa-asset-note", "fa-asset")]
public sealed class FaAssetNoteAction : GpCompositeAction {

	/// <summary>
	/// The id and entity here repeat the EntityAction arguments above, so both must change
	/// together. The action is typed Update even though its label also covers adding a note.
	/// </summary>
	public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
		=> Task.FromResult(new ActionMetadata("fa-asset-note", "Add/update asset note", ActionType.Update, "fa-asset"));

	/// <summary>
	/// Task.FromResult wraps a list that is built synchronously; nothing is awaited and the request
	/// is not read.
	/// </summary>
	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
		=> Task.FromResult(AssetCompositeDefinitions.GetNoteActionFields().Fields);

	public override ActionDefinition GetDefinition() => AssetCompositeDefinitions.GetNoteActionDefinition();
}

[EntityAction("fa-book-add", "fa-book")]
public sealed class FaBookAddAction : GpCompositeAction {

	/// <summary>
	/// Unlike the two note actions, this one is typed Create.
	/// </summary>
	public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
		=> Task.FromResult(new ActionMetadata("fa-book-add", "Add asset book", ActionType.Create, "fa-book"));

	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
		=> Task.FromResult(AssetBookCompositeDefinitions.GetAddActionFields().Fields);

	public override ActionDefinition GetDefinition() => AssetBookCompositeDefinitions.GetAddActionDefinition();
}

[EntityAction("fa-book-note", "fa-book")]
public sealed class FaBookNoteAction : GpCompositeAction {

	public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
		=> Task.FromResult(new ActionMetadata("fa-book-note", "Add/update asset book note", ActionType.Update, "fa-book"));

	public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
		=> Task.FromResult(AssetBookCompositeDefinitions.GetNoteActionFields().Fields);

	public override ActionDefinition GetDefinition() => AssetBookCompositeDefinitions.GetNoteActionDefinition();
}
