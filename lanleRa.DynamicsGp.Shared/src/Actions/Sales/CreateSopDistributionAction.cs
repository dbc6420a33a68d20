/*
 * Describes the taSopDistribution create action for sales transaction distributions as metadata
 * only, and no request is built or sent here. GetActionMetadata gives the action's name, label,
 * Create type and the rm-sales-trx entity. GetFields lists the I_v-prefixed parameters, each with
 * a label and a FieldType, and offers the distribution type as a fixed list of coded choices.
 * Neither method reads its request, so every caller gets the same answer.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Entity action that maps to the Dynamics GP taSopDistribution native business procedure.
/// Create a sales transaction distribution.
/// </summary>
[EntityAction("taSopDistribution", "rm-sales-trx", false)]
public class CreateSopDistributionAction : GpBaseAction
{
    /// <summary>
    /// Builds the action identity from constants alone. The request argument is unused and nothing
    /// is awaited, so the result is the same for any metadata request.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The action name and the rm-sales-trx value repeat those in the EntityAction attribute
        // above. A rename has to change both places to keep them matching.
        return new ActionMetadata("taSopDistribution", "Create sop distribution",
            ActionType.Create, "rm-sales-trx");
    }

    /// <summary>
    /// Builds a new list from literals on each call, so a caller can change its copy without
    /// affecting later calls.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each entry pairs a parameter name with a display label and a FieldType. The distribution
        // type codes are strings and jump from "9" to "13", so a code cannot be worked out from an
        // item's position. For example, the eleventh item carries "14", not "11".
        return
        [
            new FieldMetadata("I_vSOPTYPE",
                "SOP type", FieldType.Integer),
            new FieldMetadata("I_vSOPNUMBE",
                "SOP number", FieldType.String),
            new FieldMetadata("I_vSEQNUMBR",
                "Sequence number", FieldType.Integer),
            new FieldMetadata("I_vDISTTYPE",
                "Distribution type", FieldType.List)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata("1", "Purchase"),
                    new FieldListItemMetadata("2", "Trade"),
                    new FieldListItemMetadata("3", "Freight"),
                    new FieldListItemMetadata("4", "Miscellaneous"),
                    new FieldListItemMetadata("5", "Tax"),
                    new FieldListItemMetadata("6", "Available"),
                    new FieldListItemMetadata("7", "Pay"),
                    new FieldListItemMetadata("8", "Other"),
                    new FieldListItemMetadata("9", "Accrued"),
                    new FieldListItemMetadata("13", "Case"),
                    new FieldListItemMetadata("14", "Taken"),
                    new FieldListItemMetadata("15", "Work in progress"),
                    new FieldListItemMetadata("16", "Unbilled account"),
                    new FieldListItemMetadata("17", "Cost of goods sold"),
                    new FieldListItemMetadata("18", "Contra account"),
                    new FieldListItemMetadata("19", "Project overhead"),
                    new FieldListItemMetadata("20", "Unbilled project")
                }
            },
            new FieldMetadata("I_vDistRef",
                "Distribution reference", FieldType.String),
            new FieldMetadata("I_vACTINDX",
                "Account index", FieldType.Integer),
            new FieldMetadata("I_vACTNUMST",
                "Account number string", FieldType.String),
            new FieldMetadata("I_vDEBITAMT",
                "Debit amount", FieldType.Float),
            new FieldMetadata("I_vCRDTAMNT",
                "Credit amount", FieldType.Float),
            new FieldMetadata("I_vCUSTNMBR",
                "Customer number", FieldType.String),
            new FieldMetadata("I_vRequesterTrx",
                "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1",
                "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2",
                "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3",
                "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4",
                "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5",
                "User-defined field 5", FieldType.String)
        ];
    }
}
