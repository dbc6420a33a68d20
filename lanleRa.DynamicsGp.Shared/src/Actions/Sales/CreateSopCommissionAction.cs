/*
 * Describes the commission create action for the "rm-sales-trx" entity. The attribute registers
 * it, GetActionMetadata names it, and GetFields lists its sixteen inputs; neither method reads the
 * request.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales
{
    /// <summary>
    /// The entity ID is the same as the sales order action's, and the action ID has no "-create"
    /// suffix. GetActionMetadata repeats both literals, so they must change together.
    /// </summary>
    [EntityAction("taSopCommissions", "rm-sales-trx", false)]
    public class CreateSopCommissionAction : GpBaseAction
    {
        /// <summary>
        /// Has no await, so it returns an already-completed task synchronously.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) => new ActionMetadata("taSopCommissions", "Create sop commission", Microservice.Shared.Enums.ActionType.CreateMaster, "rm-sales-trx");

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // SOP type, SOP number, salesperson, territory, commission figures, customer,
            // currency, requester transaction and the user-defined fields use the same keys and
            // types as in the sales order action. A value prepared for one action therefore fits
            // the other under the same key. Percent fields again use Money, and I_vLNITMSEQ is the
            // only key unique to this list.
            return new List<FieldMetadata>()
            {
                new FieldMetadata("I_vSOPTYPE", "SOP type", Microservice.Shared.Enums.FieldType.Int, false),

                // Document and line item details
                new FieldMetadata("I_vSOPNUMBE", "SOP number", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vLNITMSEQ", "Line item sequence", Microservice.Shared.Enums.FieldType.Int, false),

                // Salesperson and commission details
                new FieldMetadata("I_vSLPRSNID", "Salesperson ID", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vSALSTERR", "Sales territory", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCOMPRCNT", "Commission percent", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vCOMMAMNT", "Commission amount", Microservice.Shared.Enums.FieldType.Money, false),
                new FieldMetadata("I_vPRCTOSAL", "Percent of sale", Microservice.Shared.Enums.FieldType.Money, false),

                // Customer and currency details
                new FieldMetadata("I_vCUSTNMBR", "Customer number", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vCURNCYID", "Currency ID", Microservice.Shared.Enums.FieldType.Text, false),

                // Miscellaneous fields
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", Microservice.Shared.Enums.FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", Microservice.Shared.Enums.FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", Microservice.Shared.Enums.FieldType.Text, false),
            };
        }
    }
}
