using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// Shares the entity "upr-employee" with CreateEmployeeAction, so both actions appear under one
/// entity and are told apart only by their action IDs. This action ID has to match the one in
/// GetActionMetadata below.
/// </summary>
[EntityAction("taCreateEmployeeAddress-create", "upr-employee", discontinued: false)]
public class CreateEmployeeAddressAction : GpBaseAction
{
    /// <summary>
    /// Builds the result from constants only, so the request is not used. The method never awaits,
    /// so it completes synchronously.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        return new ActionMetadata("taCreateEmployeeAddress-create", "Create employee address", ActionType.Create, "upr-employee");
    }

    /// <summary>
    /// These are the address fields from CreateEmployeeAction plus the foreign-address and
    /// country-code fields, all of them optional. The names must stay exactly as written, including
    /// the mixed-case ones such as I_vForeign_Address. The Update if exists choices repeat those of
    /// the employee action, and a change to one list should be made in the other as well.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        return new List<FieldMetadata>()
        {
            new FieldMetadata(name: "I_vEMPLOYID", label: "Employee ID", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vADRSCODE", label: "Address code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vADDRESS1", label: "Address 1", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vADDRESS2", label: "Address 2", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vADDRESS3", label: "Address 3", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vCITY", label: "City", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vSTATE", label: "State", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vZIPCODE", label: "Zip code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vCOUNTY", label: "County", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vCOUNTRY", label: "Country", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vPHONE1", label: "Phone 1", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vPHONE2", label: "Phone 2", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vPHONE3", label: "Phone 3", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vFAX", label: "Fax", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vForeign_Address", label: "Foreign address", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vForeign_StateProvince", label: "Foreign state or province", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vForeign_Postal_Code", label: "Foreign postal code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vCCode", label: "Country code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUpdateIfExists", label: "Update if exists", fieldType: FieldType.List, required: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "0", name: "Create only"),
                    new FieldListItemMetadata(value: "1", name: "Update if exists"),
                    new FieldListItemMetadata(value: "2", name: "Create, do not update")
                }
            },
            new FieldMetadata(name: "I_vRequesterTrx", label: "Requester transaction", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vUSRDEFND1", label: "User-defined field 1", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSRDEFND2", label: "User-defined field 2", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSRDEFND3", label: "User-defined field 3", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSRDEFND4", label: "User-defined field 4", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSRDEFND5", label: "User-defined field 5", fieldType: FieldType.String, required: false)
        };
    }
}
