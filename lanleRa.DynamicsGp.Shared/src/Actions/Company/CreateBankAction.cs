/*
 * Declares a create action for a bank under the key taCreateBank and supplies its input fields.
 * GetActionMetadata returns the action's metadata and GetFields returns twenty-two fields in a
 * fixed order. Twenty-one of the fields are text and one is a checkbox, and none of them sets
 * Required here. Both methods build new objects on every call, so a caller can change the returned
 * list without affecting later calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Company
{
    /// <summary>
    /// The first two attribute arguments match the key and entity name that GetActionMetadata
    /// returns, but they are written separately, so editing one does not update the other.
    /// </summary>
    [EntityAction("taCreateBank", "bank", false)]
    public class CreateBankAction : GpBaseAction
    {
        /// <summary>
        /// The method is declared async but awaits nothing, so the task it returns is already
        /// complete when it comes back; the request argument is not read.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new ActionMetadata(
                "taCreateBank",
                "Create bank",
                ActionType.Create,
                "bank");

        /// <summary>
        /// Every field name carries the I_v prefix. RequesterTrx is the only checkbox, and the
        /// request argument is not read. Unlike the batch and shipping method note fields, no field
        /// here is marked Required.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            new List<FieldMetadata>
            {
                new FieldMetadata("I_vBANKID", "Bank ID", FieldType.Text, false),
                new FieldMetadata("I_vBANKNAME", "Bank name", FieldType.Text, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.Text, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.Text, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.Text, false),
                new FieldMetadata("I_vCITY", "City", FieldType.Text, false),
                new FieldMetadata("I_vSTATE", "State", FieldType.Text, false),
                new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.Text, false),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.Text, false),
                new FieldMetadata("I_vPHNUMBR1", "Phone number 1", FieldType.Text, false),
                new FieldMetadata("I_vPHNUMBR2", "Phone number 2", FieldType.Text, false),
                new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.Text, false),
                new FieldMetadata("I_vFAXNUMBR", "Fax number", FieldType.Text, false),
                new FieldMetadata("I_vTRNSTNBR", "Transit number", FieldType.Text, false),
                new FieldMetadata("I_vBNKBRNCH", "Bank branch", FieldType.Text, false),
                new FieldMetadata("I_vDDTRANUM", "Dd transit number", FieldType.Text, false),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Checkbox, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false)
            };
    }
}
