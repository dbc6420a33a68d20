/*
 * Describes, for the connector's routing layer, an action that updates an employee address under
 * the same "upr-employee" entity as the employee update action. GetFields returns the address,
 * phone and foreign-address inputs, ending with the same update-mode list and user-defined fields
 * as the employee update action. Neither method reads its request or awaits anything.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll
{
    /// <summary>
    /// The id and entity are repeated in the ActionMetadata below, so both places must change
    /// together.
    /// </summary>
    [EntityAction("taCreateEmployeeAddress-update", "upr-employee")]
    public class UpdateEmployeeAddressAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // As with the employee update, this reports ActionType.Create; the update mode is
            // chosen through the I_vUpdateIfExists field.
            return new ActionMetadata("taCreateEmployeeAddress-update", "Update employee address", ActionType.Create, "upr-employee");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Employee ID and address code come first, with the address fields named as in the
            // employee action, followed by the foreign address flag and its foreign state, postal
            // code and country code fields. Every entry passes false as its fourth argument, and
            // the only list field is the update mode.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.String, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("I_vCITY", "City", FieldType.String, false),
                new FieldMetadata("I_vSTATE", "State", FieldType.String, false),
                new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false),
                new FieldMetadata("I_vCOUNTY", "County", FieldType.String, false),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.String, false),
                new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.String, false),
                new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.String, false),
                new FieldMetadata("I_vFAX", "Fax", FieldType.String, false),
                new FieldMetadata("I_vForeign_Address", "Foreign address", FieldType.Boolean, false),
                new FieldMetadata("I_vForeign_StateProvince", "Foreign state or province", FieldType.String, false),
                new FieldMetadata("I_vForeign_Postal_Code", "Foreign postal code", FieldType.String, false),
                new FieldMetadata("I_vCCode", "Country code", FieldType.String, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    }
                },
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
            };
        }
    }
}
