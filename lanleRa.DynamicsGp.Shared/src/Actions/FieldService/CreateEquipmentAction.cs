/*
 * Describes a create action for service equipment records: the class attribute and
 * GetActionMetadata both carry the action id "taFSEquipmentMaster-create" and the entity
 * "srv-equipment", and GetFields lists each field key a caller may supply, with its label and
 * type. Neither method reads or writes any state, so they can be called in any order and as often
 * as needed. Each call builds new objects, so a caller that edits the returned list does not
 * change what later calls return.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// The id and entity here repeat the strings passed to ActionMetadata in GetActionMetadata;
    /// changing one without the other would leave the attribute and the returned metadata naming
    /// different actions.
    /// </summary>
    [EntityAction("taFSEquipmentMaster-create", "srv-equipment")]
    public class CreateEquipmentAction : GpBaseAction
    {
        /// <summary>
        /// Declares the action as ActionType.Create with the display name "Create equipment",
        /// keeping the same id and entity strings as the attribute.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            return new ActionMetadata("taFSEquipmentMaster-create", "Create equipment", ActionType.Create,
                "srv-equipment");
        }
        
        /// <summary>
        /// Entries are returned in the order written. The keys are plain strings with no check
        /// here, so a typo in a key is not caught by this method.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Date entries use FieldType.Date, the preferred PM month and day use
            // FieldType.Numeric, and most others are AlphaNumeric. I_vSERLNMBR and
            // I_vSVC_Serial_ID are separate keys with separate labels, so both can be supplied.
            // The vendor and seller warranty entries each pair a code with a start date and an end
            // date. The I_vUpdateIfExists list items carry the string values "0", "1" and "2" with
            // the labels shown.
            return new List<FieldMetadata>
            {
                new("I_vSERLNMBR", "Serial number", FieldType.AlphaNumeric),
                new("I_vITEMNMBR", "Item number", FieldType.AlphaNumeric),
                new("I_vREFRENCE", "Reference", FieldType.AlphaNumeric),
                new("I_vVersion", "Version of the equipment", FieldType.AlphaNumeric),
                new("I_vSRLSTAT", "Status of the equipment", FieldType.AlphaNumeric),
                new("I_vCUSTNMBR", "Customer number", FieldType.AlphaNumeric),
                new("I_vADRSCODE", "Address code", FieldType.AlphaNumeric),
                new("I_vADDRESS1", "Address 1", FieldType.AlphaNumeric),
                new("I_vADDRESS2", "Address 2", FieldType.AlphaNumeric),
                new("I_vADDRESS3", "Address 3", FieldType.AlphaNumeric),
                new("I_vCITY", "City", FieldType.AlphaNumeric),
                new("I_vSTATE", "State", FieldType.AlphaNumeric),
                new("I_vZIP", "Zip", FieldType.AlphaNumeric),
                new("I_vCOUNTRY", "Country", FieldType.AlphaNumeric),
                new("I_vCNTCPRSN", "Contact person", FieldType.AlphaNumeric),
                new("I_vINSTDTE", "Date the equipment was installed", FieldType.Date),
                new("I_vShipped_Date", "Date the equipment was shipped", FieldType.Date),
                new("I_vSVC_Register_Date", "Date the equipment was registered", FieldType.Date),
                new("I_vLSTPMDTE", "Last PM date", FieldType.Date),
                new("I_vLSTSRVDTE", "Last service date", FieldType.Date),
                new("I_vTECHID", "Primary technician", FieldType.AlphaNumeric),
                new("I_vOFFID", "Service office", FieldType.AlphaNumeric),
                new("I_vSVCAREA", "Service area", FieldType.AlphaNumeric),
                new("I_vTIMEZONE", "Time zone", FieldType.AlphaNumeric),
                new("I_vVENDORID", "Vendor ID", FieldType.AlphaNumeric),
                new("I_vWARRCDE", "Vendor warranty code", FieldType.AlphaNumeric),
                new("I_vWARRSTART", "Vendor warranty start date", FieldType.Date),
                new("I_vWARREND", "Vendor warranty end date", FieldType.Date),
                new("I_vSLRWARR", "Seller warranty code", FieldType.AlphaNumeric),
                new("I_vSLRWSTART", "Seller warranty start date", FieldType.Date),
                new("I_vSLRWEND", "Seller warranty end date", FieldType.Date),
                new("I_vNOTETXT", "Notes field", FieldType.AlphaNumeric),
                new("I_vSVC_PM_Date", "Preferred PM month", FieldType.Numeric),
                new("I_vSVC_PM_Day", "Preferred PM day", FieldType.Numeric),
                new("I_vUSERDEF1", "User defined 1", FieldType.AlphaNumeric),
                new("I_vUSERDEF2", "User defined 2", FieldType.AlphaNumeric),
                new("I_vUSRDEF03", "User defined 3", FieldType.AlphaNumeric),
                new("I_vUSRDEF04", "User defined 4", FieldType.AlphaNumeric),
                new("I_vUSRDEF05", "User defined 5", FieldType.AlphaNumeric),
                new("I_vSVC_Serial_ID", "Equipment serial number", FieldType.AlphaNumeric),
                new("I_vSVC_Asset_Tag", "Asset tag for the equipment", FieldType.AlphaNumeric),
                new("I_vUpdateIfExists", "Update if exists", FieldType.List)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    ]
                },
                new("I_vRequesterTrx", "Requester transaction", FieldType.YesNoFlag),
                new("I_vUSRDEFND1", "User-defined field 1", FieldType.AlphaNumeric),
                new("I_vUSRDEFND2", "User-defined field 2", FieldType.AlphaNumeric),
                new("I_vUSRDEFND3", "User-defined field 3", FieldType.AlphaNumeric),
                new("I_vUSRDEFND4", "User-defined field 4", FieldType.AlphaNumeric),
                new("I_vUSRDEFND5", "User-defined field 5", FieldType.AlphaNumeric),
            };
        }
    }
}
