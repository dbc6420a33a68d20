/*
 * Registers the "fa-asset-add" action for the "fa-asset" entity and answers metadata, field and
 * definition requests with fixed values taken from AssetCompositeDefinitions.
 */
using lanleRa.ConnectorLib.Routing;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FixedAssets;

[EntityAction("fa-asset-add", "fa-asset", false)]
public sealed class FaAssetAddAction : GpCompositeAction
{
	/// <summary>
	/// The action id and entity repeat the strings in the attribute, so renaming either one means
	/// changing both places.
	/// </summary>
	public override Task<Microservice.Shared.Response.ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request) =>
		Task.FromResult(new Microservice.Shared.Response.ActionMetadata("fa-asset-add", "Add asset", Microservice.Shared.Enums.ActionType.Add, "fa-asset"));

	public override Task<List<Microservice.Shared.Response.FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request) =>
		Task.FromResult(AssetCompositeDefinitions.GetAddActionFields().Fields);

	public override Models.ActionDefinition GetDefinition() => AssetCompositeDefinitions.GetAddActionDefinition();
}
