/*
 * Publishes the metadata for the update-employee-tax action on the upr-employee entity, for
 * callers that discover it through the EntityAction attribute. GetActionMetadata names the action,
 * and GetFields lists the inputs it accepts. Neither method reads its MetadataRequest, and each
 * call returns a newly built list, so results never depend on the request or on earlier callers.
 * Unlike the state tax action, this field list has no Inactive entry.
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
    /// The id and entity strings here match the ones passed to ActionMetadata below; keep the two
    /// places identical when renaming either.
    /// </summary>
    [EntityAction("taCreateEmployeeTax-update", "upr-employee", false)]
    public class UpdateEmployeeTaxAction : GpBaseAction
    {

        //TaCreateEmployeeTaxTaArgs Fields
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Returns constant values only; ActionType.Update marks this as an update action.
            return new ActionMetadata("taCreateEmployeeTax-update", "Update employee tax", ActionType.Update, "upr-employee");
        }

        /// <summary>
        /// The request is ignored, and because nothing is awaited the task is already complete on
        /// return.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // There are 23 entries: 16 federal, state, local and W2 values, then Update if exists,
            // Requester transaction and five user-defined text fields. Update if exists accepts
            // only the codes "0", "1" or "2". I_vMCRQGEMP and I_vNYTXDiff are typed Number even
            // though their labels do not describe counts.
            return new List<FieldMetadata>
            {
                new("I_vEMPLOYID", "Employee ID", FieldType.Text),
                new("I_vFDFLGSTS", "Federal filing status", FieldType.Text),
                new("I_vFEDEXMPT", "Federal exemptions", FieldType.Number),
                new("I_vADFDWHDG", "Additional federal withholding", FieldType.Decimal),
                new("I_vESTFEDWH", "Estimated federal withholding", FieldType.Decimal),
                new("I_vSTATECD", "State code", FieldType.Text),
                new("I_vLOCALTAX", "Local tax", FieldType.Text),
                new("I_vW2BF942E", "W2 box for 942 employee", FieldType.Bool),
                new("I_vW2BFDCSD", "W2 box for deceased", FieldType.Bool),
                new("I_vW2BFDCMP", "W2 box for deferred compensation", FieldType.Bool),
                new("I_vW2BFLREP", "W2 box for legal representative", FieldType.Bool),
                new("I_vW2BFPPLN", "W2 box for pension plan", FieldType.Bool),
                new("I_vW2BFSTEM", "W2 box for statutory employee", FieldType.Bool),
                new("I_vMCRQGEMP", "Medicare qualified govt employee", FieldType.Number),
                new("I_vEICFLGST", "Eic filing status", FieldType.Text),
                new("I_vNYTXDiff", "NY tax withholding difference", FieldType.Number),
                //Validation Args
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
