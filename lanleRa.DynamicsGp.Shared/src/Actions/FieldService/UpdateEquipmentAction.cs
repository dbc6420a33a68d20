/*
 * Publishes taFSEquipmentMaster-update, an update operation on srv-equipment, along with the long
 * list of equipment attributes it accepts. As with the other actions in this folder,
 * GetActionMetadata and GetFields ignore the request and return constant content. The attribute
 * and the metadata each hold their own copy of the key and entity, so the two must be edited
 * together. The field list covers identity, address, key dates, service assignment, vendor and
 * seller warranty, preventive maintenance preferences and two separate sets of user-defined
 * fields.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// Shares the srv-equipment entity with the delete action; only the key, with its -update
    /// suffix, tells the two apart.
    /// </summary>
    [EntityAction("taFSEquipmentMaster-update", entity: "srv-equipment")]
    public class UpdateEquipmentAction : GpBaseAction
    {
        /// <summary>
        /// Completes synchronously with fixed metadata.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // ActionType.Update sets the kind of operation, and the first argument repeats the
            // attribute key.
            return new("taFSEquipmentMaster-update", "Update equipment", ActionType.Update, entity: "srv-equipment");
        }

        /// <summary>
        /// Builds a new list on every call.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Two user-defined groups sit side by side under different names. I_vUSERDEF1,
            // I_vUSERDEF2 and I_vUSRDEF03 to I_vUSRDEF05 are labelled User defined 1 to 5, while
            // I_vUSRDEFND1 to I_vUSRDEFND5 are labelled User-defined field 1 to 5, and the two
            // groups are separate parameters. Warranty codes are strings, and their start and end
            // dates are Date fields. I_vSVC_PM_Date is a Number holding the preferred PM month,
            // and I_vSVC_PM_Day holds the day, so neither is a Date. I_vUpdateIfExists still lists
            // 0 Create only among its choices.
            return new()
            {
                new FieldMetadata("I_vSERLNMBR", "Serial number", FieldType.String, false),
                new FieldMetadata("I_vITEMNMBR", "Item number", FieldType.String, false),
                new FieldMetadata("I_vREFRENCE", "Reference", FieldType.String, false),
                new FieldMetadata("I_vVersion", "Version of the equipment", FieldType.String, false),
                new FieldMetadata("I_vSRLSTAT", "Status of the equipment", FieldType.String, false),
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("I_vCITY", "City", FieldType.String, false),
                new FieldMetadata("I_vSTATE", "State", FieldType.String, false),
                new FieldMetadata("I_vZIP", "Zip", FieldType.String, false),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("I_vCNTCPRSN", "Contact person", FieldType.String, false),
                new FieldMetadata("I_vINSTDTE", "Date the equipment was installed", FieldType.Date, false),
                new FieldMetadata("I_vShipped_Date", "Date the equipment was shipped", FieldType.Date, false),
                new FieldMetadata("I_vSVC_Register_Date", "Date the equipment was registered", FieldType.Date, false),
                new FieldMetadata("I_vLSTPMDTE", "Last PM date", FieldType.Date, false),
                new FieldMetadata("I_vLSTSRVDTE", "Last service date", FieldType.Date, false),
                new FieldMetadata("I_vTECHID", "Primary technician", FieldType.String, false),
                new FieldMetadata("I_vOFFID", "Service office", FieldType.String, false),
                new FieldMetadata("I_vSVCAREA", "Service area", FieldType.String, false),
                new FieldMetadata("I_vTIMEZONE", "Time zone", FieldType.String, false),
                new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.String, false),
                new FieldMetadata("I_vWARRCDE", "Vendor warranty code", FieldType.String, false),
                new FieldMetadata("I_vWARRSTART", "Vendor warranty start date", FieldType.Date, false),
                new FieldMetadata("I_vWARREND", "Vendor warranty end date", FieldType.Date, false),
                new FieldMetadata("I_vSLRWARR", "Seller warranty code", FieldType.String, false),
                new FieldMetadata("I_vSLRWSTART", "Seller warranty start date", FieldType.Date, false),
                new FieldMetadata("I_vSLRWEND", "Seller warranty end date", FieldType.Date, false),
                new FieldMetadata("I_vNOTETXT", "Notes field", FieldType.String, false),
                new FieldMetadata("I_vSVC_PM_Date", "Preferred PM month", FieldType.Number, false),
                new FieldMetadata("I_vSVC_PM_Day", "Preferred PM day", FieldType.Number, false),
                new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.String, false),
                new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEF03", "User defined 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEF04", "User defined 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEF05", "User defined 5", FieldType.String, false),
                new FieldMetadata("I_vSVC_Serial_ID", "Equipment serial number", FieldType.String, false),
                new FieldMetadata("I_vSVC_Asset_Tag", "Asset tag for the equipment", FieldType.String, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.Integer, false) { ListItems = [new("0", "Create only"), new("1", "Update if exists"), new("2", "Create, do not update")] },
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false)
            };
        }
    }
}
