/*
 * Declares a create action for project accounting change order fee detail records, which the
 * connector discovers through the EntityAction attribute on the class. GetActionMetadata repeats
 * the attribute's entity name and group, adding a display label and ActionType.Create. GetFields
 * describes the input record as a flat list of 29 fields, each with its key, label and type. Two
 * Enum fields, sales tax options and frequency, list their allowed codes "1" to "3" as ListItems.
 * The class keeps no state, and both methods build new objects on each call, so neither depends on
 * the other or on call order.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting
{
    /// <summary>
    /// Shares the "pa-change-order" group with the fee header and fee schedule actions, so all
    /// three are listed together under one entity.
    /// </summary>
    [EntityAction("taPAChangeOrderEntryFeeDetail", "pa-change-order", false)]
    public class CreateChangeOrderFeeDetailAction : GpBaseAction
    {
        /// <summary>
        /// Returns the same entity name as the attribute, with its own display label.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
        {
            // The entity name "taPAChangeOrderEntryFeeDetail" and the group "pa-change-order" here
            // are copies of the attribute's first two arguments, not values read from it. Renaming
            // the entity or moving it to another group therefore means editing both places, or the
            // attribute and this metadata will name different things. Only the label "Create
            // change order fee detail" appears nowhere else in this class. The request argument is
            // ignored, so every caller gets identical metadata whatever it asks. ActionType.Create
            // matches the class name.
            return new ActionMetadata("taPAChangeOrderEntryFeeDetail", "Create change order fee detail", ActionType.Create, "pa-change-order");
        }

        /// <summary>
        /// Unlike the header, this list adds the contract number and fee ID, plus the two enum
        /// fields that restrict the accepted codes.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
        {
            // Enum fields carry their allowed codes as strings in ListItems; the codes, not the
            // labels, are what a record must hold.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vPACONTNUMBER", "PA contract number", FieldType.Text, false),
                new FieldMetadata("I_vPACHGORDNO", "PA change order number", FieldType.Text, false),
                new FieldMetadata("I_vPAPROJNUMBER", "PA project number", FieldType.Text, false),
                new FieldMetadata("I_vPAFeeID", "PA fee ID", FieldType.Text, false),
                new FieldMetadata("I_vPAFeeAmount", "Fee amount", FieldType.Decimal, false),
                new FieldMetadata("I_vPAFeePercent", "Fee percent", FieldType.Decimal, false),
                new FieldMetadata("I_vPAFeeToUse", "PA fee to use", FieldType.Int, false),
                new FieldMetadata("I_vPASales_Tax_Options", "PA sales tax options", FieldType.Enum, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "Taxable"),
                        new FieldListItemMetadata("2", "Nontaxable"),
                        new FieldListItemMetadata("3", "Based on customer"),
                    },
                },
                new FieldMetadata("I_vPAbilltaxscheduleid", "PA billing tax schedule ID", FieldType.Text, false),
                new FieldMetadata("I_vPAFrequency", "PA frequency", FieldType.Enum, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "Scheduled"),
                        new FieldListItemMetadata("2", "Per invoice"),
                        new FieldListItemMetadata("3", "At project completion"),
                    },
                },
                new FieldMetadata("I_vPALineItemSeq", "PA line item sequence", FieldType.Int, false),
                new FieldMetadata("I_vPAbegindate", "PA begin date", FieldType.Date, false),
                new FieldMetadata("I_vPAEnDate", "PA end date", FieldType.Date, false),
                new FieldMetadata("I_vPARenew", "PA renew", FieldType.Int, false),
                new FieldMetadata("I_vPARenewal_Date", "PA renewal date", FieldType.Date, false),
                new FieldMetadata("I_vPA_Renew_Day", "PA renewal day", FieldType.Int, false),
                new FieldMetadata("I_vPA_Renew_Month", "PA renewal month", FieldType.Int, false),
                new FieldMetadata("I_vPAtotcbts", "Include transaction-type timesheets", FieldType.Int, false),
                new FieldMetadata("I_vPAtotcbEL", "Include equipment log transactions", FieldType.Int, false),
                new FieldMetadata("I_vPAtotcbML", "Include miscellaneous log transactions", FieldType.Int, false),
                new FieldMetadata("I_vPAtotcbvi", "Include purchasing inventory transactions", FieldType.Int, false),
                new FieldMetadata("I_vPAtotcber", "Include employee expense transactions", FieldType.Int, false),
                new FieldMetadata("I_vPAtotcbinv", "Include transaction-type inventory", FieldType.Int, false),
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
