/*
 * Describes a create action for change-order fee headers so that a caller can find the action and
 * the inputs it takes. The class attribute and GetActionMetadata carry the same key and the
 * "pa-change-order" group, and GetFields returns the field list. Neither method awaits anything or
 * keeps state, so each call builds new objects and the two can be called in any order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting
{
    /// <summary>
    /// The key and group here repeat the first and last ActionMetadata arguments below, so change
    /// both places together.
    /// </summary>
    [EntityAction("taPAChangeOrderEntryFeeHeader", "pa-change-order", false)]
    public class CreateChangeOrderFeeAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
        {
            return new ActionMetadata("taPAChangeOrderEntryFeeHeader", "Create change order fee", ActionType.Create, "pa-change-order");
        }

        public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
        {
            // Fifteen fields, each passing false as its last argument. Keys keep their mixed
            // casing, such as I_vPAbegindate beside I_vPAEnDate, so copy them exactly.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vPACHGORDNO", "PA change order number", FieldType.Text, false),
                new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.Text, false),
                new FieldMetadata("I_vPALineItemSeq", "PA line item sequence", FieldType.Int, false),
                new FieldMetadata("I_vPAbegindate", "PA begin date", FieldType.Date, false),
                new FieldMetadata("I_vPAEnDate", "PA end date", FieldType.Date, false),
                new FieldMetadata("I_vPATOTPRJFEEAMT", "PA total project fee amount", FieldType.Decimal, false),
                new FieldMetadata("I_vPATOTRETNFEEAMT", "PA total retainer fee amount", FieldType.Decimal, false),
                new FieldMetadata("I_vPATOTRETNTNAMT", "PA total retention fee amount", FieldType.Decimal, false),
                new FieldMetadata("I_vPATOTSRVCFEEAMT", "PA total service fee amount", FieldType.Decimal, false),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
            };
        }
    }
}
