/*
 * Publishes the metadata for the update-payroll-batch action on the payroll-batch entity, for
 * callers that discover it through the EntityAction attribute. GetActionMetadata returns the
 * action's id, label, type and entity, and GetFields returns 14 input fields. Both methods ignore
 * their request and rebuild their results on each call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Helpers;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Microsoft.Extensions.Logging;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll
{
    /// <summary>
    /// The id here ends in HeaderInsert-update, and the same string is passed to ActionMetadata
    /// below; keep the two identical.
    /// </summary>
    [EntityAction("taCreatePayrollBatchHeaderInsert-update", "payroll-batch", false)]
    public class UpdatePayrollBatchAction : GpBaseAction
    {
        //TaCreatePayrollBatchHeaderInsertTaArgs Fields
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Constant values only, with ActionType.Update.
            return new ActionMetadata("taCreatePayrollBatchHeaderInsert-update", "Update payroll batch", ActionType.Update, "payroll-batch");
        }

        /// <summary>
        /// Neither the request nor any state changes the result.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Seven batch fields come first, with the posted date as the only DateTime, followed
            // by Update if exists with codes "0" to "2", Requester transaction and five
            // user-defined text fields.
            return new List<FieldMetadata>
            {
                new("I_vBACHNUMB", "Batch number", FieldType.Text),
                new("I_vUPRBCHOR", "Upr batch origin", FieldType.Number),
                new("I_vBCHCOMNT", "Batch comment", FieldType.Text),
                new("I_vUPRBCHFR", "Upr batch frequency", FieldType.Number),
                new("I_vPOSTEDDT", "Posted date", FieldType.DateTime),
                new("I_vCNTRLTRX", "Control transaction count", FieldType.Number),
                new("I_vCTRLEMPCT", "Control employee count", FieldType.Number),
                new("I_vUpdateIfExists", "Update if exists", FieldType.List)
                {
                    ListItems = new ()
                    {
                        new ("0", "Create only"),
                        new ("1", "Update if exists"),
                        new ("2", "Create, do not update")
                    }
                },
                new("I_vRequesterTrx", "Requester transaction", FieldType.Bool),
                new("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
                new("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
                new("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
                new("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
                new("I_vUSRDEFND5", "User-defined field 5", FieldType.Text),
            };
        }
    }
}
