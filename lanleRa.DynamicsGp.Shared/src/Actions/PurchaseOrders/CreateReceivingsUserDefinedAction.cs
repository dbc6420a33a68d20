/*
 * Describes one connector action that attaches user-defined values to a purchase receipt. The
 * class attribute and GetActionMetadata both name the action taPopRctUserDefined and the entity
 * key pm-receivings-trx, and GetFields lists the inputs the action accepts. Neither method reads
 * its request, so every call returns the same description whatever is asked.
 */
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.PurchaseOrders
{
	/// <summary>
	/// The action name and entity key here match the ones GetActionMetadata returns; editing one
	/// without the other leaves the attribute and the reported metadata naming different actions.
	/// </summary>
	[EntityAction("taPopRctUserDefined", "pm-receivings-trx", false)]
	public class CreateReceivingsUserDefinedAction : GpBaseAction
	{
		/// <summary>
		/// Completes without awaiting anything, and the request parameter is not read.
		/// </summary>
		public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
		{
			// nameof yields the literal string taPopRctUserDefined from the interop member, so
			// renaming that member breaks the build instead of letting the name drift; the action
			// is classed as Create.
			return new ActionMetadata(nameof(Interop.GpTechActions.taPopRctUserDefined), "Create receivings user defined", ActionType.Create, "pm-receivings-trx");
		}

		/// <summary>
		/// Builds a fresh list on every call, so a caller that changes the returned list does not
		/// affect later calls.
		/// </summary>
		public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
		{
			// There are 42 inputs in fixed order: the receipt number, 5 lists, 10 texts, 20 dates
			// typed as DateField, a Boolean requester flag and 5 generic user-defined fields.
			// Entries given no FieldType take whatever type the two-argument FieldMetadata
			// constructor assigns.
			return new List<FieldMetadata>()
			{
				new FieldMetadata("I_vPOPRCTNM", "Pop receipt number"),
				new FieldMetadata("I_vUser_Defined_List01", "User-defined list 1"),
				new FieldMetadata("I_vUser_Defined_List02", "User-defined list 2"),
				new FieldMetadata("I_vUser_Defined_List03", "User-defined list 3"),
				new FieldMetadata("I_vUser_Defined_List04", "User-defined list 4"),
				new FieldMetadata("I_vUser_Defined_List05", "User-defined list 5"),
				new FieldMetadata("I_vUser_Defined_Text01", "User-defined text 1"),
				new FieldMetadata("I_vUser_Defined_Text02", "User-defined text 2"),
				new FieldMetadata("I_vUser_Defined_Text03", "User-defined text 3"),
				new FieldMetadata("I_vUser_Defined_Text04", "User-defined text 4"),
				new FieldMetadata("I_vUser_Defined_Text05", "User-defined text 5"),
				new FieldMetadata("I_vUser_Defined_Text06", "User-defined text 6"),
				new FieldMetadata("I_vUser_Defined_Text07", "User-defined text 7"),
				new FieldMetadata("I_vUser_Defined_Text08", "User-defined text 8"),
				new FieldMetadata("I_vUser_Defined_Text09", "User-defined text 9"),
				new FieldMetadata("I_vUser_Defined_Text10", "User-defined text 10"),
				new FieldMetadata("I_vUser_Defined_Date01", "User-defined date 1", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date02", "User-defined date 2", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date03", "User-defined date 3", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date04", "User-defined date 4", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date05", "User-defined date 5", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date06", "User-defined date 6", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date07", "User-defined date 7", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date08", "User-defined date 8", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date09", "User-defined date 9", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date10", "User-defined date 10", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date11", "User-defined date 11", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date12", "User-defined date 12", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date13", "User-defined date 13", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date14", "User-defined date 14", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date15", "User-defined date 15", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date16", "User-defined date 16", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date17", "User-defined date 17", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date18", "User-defined date 18", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date19", "User-defined date 19", FieldType.DateField),
				new FieldMetadata("I_vUser_Defined_Date20", "User-defined date 20", FieldType.DateField),
				new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
				new FieldMetadata("I_vUSRDEFND1", "User-defined field 1"),
				new FieldMetadata("I_vUSRDEFND2", "User-defined field 2"),
				new FieldMetadata("I_vUSRDEFND3", "User-defined field 3"),
				new FieldMetadata("I_vUSRDEFND4", "User-defined field 4"),
				new FieldMetadata("I_vUSRDEFND5", "User-defined field 5")
			};
		}
	}
}
