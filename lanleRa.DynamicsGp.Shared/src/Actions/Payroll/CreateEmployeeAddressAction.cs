/*
 * Describes a create action for an employee address under the same upr-employee entity as
 * CreateEmployeeAction. It returns the action's identity and its accepted input fields, all built
 * from constants. Neither method awaits anything, and each call builds new objects, so no state is
 * kept between calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The id and entity strings here repeat those passed to ActionMetadata in GetActionMetadata. Of
/// the two, only the id differs from CreateEmployeeAction.
/// </summary>
[EntityAction("taCreateEmployeeAddress-create", "upr-employee", discontinued: false)]
public class CreateEmployeeAddressAction : GpBaseAction
{
    /// <summary>
    /// Runs synchronously despite being async. It returns an already finished task holding a new
    /// ActionMetadata of type Create.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateEmployeeAddress-create", "Create employee address", ActionType.Create, "upr-employee");
    }

    /// <summary>
    /// A fresh list is built on each call, so edits by one caller do not carry into the next.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The first fourteen entries, from Employee ID through Fax, use the same keys, labels and
        // types as in CreateEmployeeAction. They are separate literals, though, so a change in one
        // file does not reach the other. They are followed by four foreign-address and
        // country-code fields that only this action lists. I_vUpdateIfExists is the only List
        // field, with the same three string values "0", "1" and "2". All entries pass
        // defaultField: false. The list ends at the fifth user-defined field, without the
        // I_vUSERID entry that CreateEmployeeAction adds.
        return new List<FieldMetadata>()
        {
            new FieldMetadata(field: "I_vEMPLOYID", name: "Employee ID", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vADRSCODE", name: "Address code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vADDRESS1", name: "Address 1", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vADDRESS2", name: "Address 2", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vADDRESS3", name: "Address 3", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vCITY", name: "City", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vSTATE", name: "State", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vZIPCODE", name: "Zip code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vCOUNTY", name: "County", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vCOUNTRY", name: "Country", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vPHONE1", name: "Phone 1", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vPHONE2", name: "Phone 2", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vPHONE3", name: "Phone 3", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vFAX", name: "Fax", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vForeign_Address", name: "Foreign address", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vForeign_StateProvince", name: "Foreign state or province", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vForeign_Postal_Code", name: "Foreign postal code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vCCode", name: "Country code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUpdateIfExists", name: "Update if exists", type: FieldType.List, defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "0", label: "Create only"),
                    new FieldListItemMetadata(value: "1", label: "Update if exists"),
                    new FieldListItemMetadata(value: "2", label: "Create, do not update")
                }
            },
            new FieldMetadata(field: "I_vRequesterTrx", name: "Requester transaction", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND1", name: "User-defined field 1", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND2", name: "User-defined field 2", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND3", name: "User-defined field 3", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND4", name: "User-defined field 4", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND5", name: "User-defined field 5", type: FieldType.String, defaultField: false)
        };
    }
}
