/*
 * Publishes the metadata for one update action on the upr-employee entity, for callers that
 * discover it through the EntityAction attribute. GetActionMetadata names the action, and
 * GetFields lists the input fields a caller may supply. Neither method reads its MetadataRequest,
 * so every call gives the same answer. Each call builds a new list, so a caller that edits the
 * returned list does not change later results. The fields Inactive and Update if exists offer only
 * the coded string values listed in their ListItems.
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
    /// The first two attribute arguments are the same id and entity strings passed to
    /// ActionMetadata below; when renaming, change both places so they stay identical.
    /// </summary>
    [EntityAction("taCreateEmployeeStateTax-update", "upr-employee", false)]
    public class UpdateEmployeeStateTaxAction : GpBaseAction
    {
        //TaCreateEmployeeStateTaxTaArgs Fields
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Built only from constant strings; ActionType.Update classes the action as an update
            // even though its id keeps the taCreate prefix.
            return new ActionMetadata("taCreateEmployeeStateTax-update", "Update employee state tax", ActionType.Update, "upr-employee");
        }

        /// <summary>
        /// Nothing inside is awaited, so the returned task is already complete when the caller gets
        /// it.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // The list holds 25 entries: 17 employee state tax values, then Inactive, Update if
            // exists, Requester transaction and five user-defined text fields. Exemption flags are
            // Bool, counts are Number and money amounts are Decimal. List fields take the string
            // codes "0", "1" or "2" rather than their labels.
            return new List<FieldMetadata>
            {
                new("I_vEMPLOYID", "Employee ID", FieldType.Text),
                new("I_vSTATECD", "State code", FieldType.Text),
                new("I_vTXFLGSTS", "Tax filing status", FieldType.Text),
                new("I_vEXMFBLND", "Exemption for blind", FieldType.Bool),
                new("I_vEXFBLSPS", "Exemption for blind spouse", FieldType.Bool),
                new("I_vEXFORO65", "Exemption for over 65", FieldType.Bool),
                new("I_vEXMFRSLF", "Exemption for self", FieldType.Bool),
                new("I_vEXMFSPAL", "Exemption for special allowance", FieldType.Bool),
                new("I_vEXMFRSPS", "Exemption for spouse", FieldType.Bool),
                new("I_vEXFSPO65", "Exemption for spouse over 65", FieldType.Bool),
                new("I_vPRSNEXPT", "Personal exemptions", FieldType.Number),
                new("I_vDEPNDNTS", "Dependents", FieldType.Number),
                new("I_vADNLALOW", "Additional allowances", FieldType.Number),
                new("I_vESTDEDAL", "Estimated deduction allowances", FieldType.Number),
                new("I_vEXMTAMNT", "Exemption amount", FieldType.Decimal),
                new("I_vADSTWHDG", "Additional state withholding", FieldType.Decimal),
                new("I_vESTSTWHD", "Estimated state withholding", FieldType.Decimal),
                 //Validation Args
                new("I_vINACTIVE", "Inactive", FieldType.List)
                {
                    ListItems = new ()
                    {
                        new ("0", "Active"),
                        new ("1", "Inactive")
                    }
                },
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
