/*
 * Describes a position creation action on the "position" route and the fields it takes. The
 * EntityAction attribute and GetActionMetadata both carry the same identifier and route, and the
 * latter adds a label. GetFields returns a title and description, two choice lists, reporting,
 * review and skill set references, change tracking fields, an update-if-exists choice, a requester
 * flag and five user-defined fields. The request argument is never read, so every call produces
 * the same definitions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// These literals recur in GetActionMetadata, so changing the identifier or route here requires the
/// same edit there.
/// </summary>
[EntityAction("taCreatePosition-create", route: "position")]
public class CreatePositionAction : GpBaseAction
{
    /// <summary>
    /// Ignores the request, so the result does not depend on the caller.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are the identifier, the label and the named route.
        return new ActionMetadata(
            "taCreatePosition-create",
            "Create position",
            route: "position"
        );
    }

    /// <summary>
    /// A new list is created on each call, with fields in the written order.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The EEO class list has keys "1" to "10" and no "0", and "10" is placed after "9". The
        // FLSA status list has keys "1" to "3". Update-if-exists starts at "0", so a zero is valid
        // there but not in the other two lists. Change date is a Date, while change-by is Text.
        return new List<FieldMetadata>
        {
            new FieldMetadata("I_vJOBTITLE", "Job title", FieldType.Text),
            new FieldMetadata("I_vDSCRIPTN", "Description", FieldType.Text),
            new FieldMetadata("I_vEEOCLASS_I", "Eeo class", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "First/Mid-Level Officials and Mgrs"),
                    new FieldListItemMetadata("2", "Professionals"),
                    new FieldListItemMetadata("3", "Technicians"),
                    new FieldListItemMetadata("4", "Sales Workers"),
                    new FieldListItemMetadata("5", "Administrative Support Workers"),
                    new FieldListItemMetadata("6", "Craft Workers"),
                    new FieldListItemMetadata("7", "Operatives"),
                    new FieldListItemMetadata("8", "Laborers and Helpers"),
                    new FieldListItemMetadata("9", "Service Workers"),
                    new FieldListItemMetadata("10", "Exec/Sr Level Officials and Mgrs"),
                },
            },
            new FieldMetadata("I_vFLSASTATUS", "Flsa status", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Exempt"),
                    new FieldListItemMetadata("2", "Non-Exempt Salaried"),
                    new FieldListItemMetadata("3", "Non-Exempt Hourly"),
                },
            },
            new FieldMetadata("I_vREPORTSTOPOS", "Reports to position", FieldType.Text),
            new FieldMetadata("I_vREVIEWSETUPNAME_I", "Review type", FieldType.Text),
            new FieldMetadata("I_vSKILLSET_I", "Skill set", FieldType.Text),
            new FieldMetadata("I_vTXTFIELD", "Text field", FieldType.Text),
            new FieldMetadata("I_vCHANGEBY_I", "Change by", FieldType.Text),
            new FieldMetadata("I_vCHANGEDATE_I", "Change date", FieldType.Date),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("0", "Create only"),
                    new FieldListItemMetadata("1", "Update if exists"),
                    new FieldListItemMetadata("2", "Create, do not update"),
                },
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text),
        };
    }
}
