/*
 * Publishes metadata for a create action on change-order fee schedule rows. The attribute and
 * GetActionMetadata name the same key under the "pa-change-order" group, which the fee header
 * action also uses. GetFields lists the inputs. Both methods only build and return new objects, so
 * nothing is shared between calls.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting
{
    /// <summary>
    /// Keep this key equal to the first ActionMetadata argument in the return statement below.
    /// </summary>
    [EntityAction("taPAChangeOrderEntryFeeSchedule", "pa-change-order", false)]
    public class CreateChangeOrderFeeScheduleAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
        {
            return new ActionMetadata("taPAChangeOrderEntryFeeSchedule", "Create change order fee schedule", ActionType.Create, "pa-change-order");
        }

        public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
        {
            // Unlike the header action, rows here carry a fee ID, a contract number, two sequence
            // fields and a single dated fee amount instead of totals. Track changes is the only
            // enum: each item pairs a code with a label, so "Forecast" corresponds to code "1",
            // and a code other than "0" or "1" matches no listed item.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vPAFeeID", "PA fee ID", FieldType.Text, false),
                new FieldMetadata("I_vPACHGORDNO", "PA change order number", FieldType.Text, false),
                new FieldMetadata("I_vPACONTNUMBER", "PA contract number", FieldType.Text, false),
                new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.Text, false),
                new FieldMetadata("I_vPAsequencenumber", "PA sequence number", FieldType.Int, false),
                new FieldMetadata("I_vLNITMSEQ", "Line item sequence", FieldType.Int, false),
                new FieldMetadata("I_vPADT", "Scheduled date", FieldType.Date, false),
                new FieldMetadata("I_vPAFeeAmount", "Fee amount", FieldType.Decimal, false),
                new FieldMetadata("I_vPAGBTRKCHG", "Track changes", FieldType.Enum, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Baseline"),
                        new FieldListItemMetadata("1", "Forecast"),
                    },
                },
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
