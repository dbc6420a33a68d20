/*
 * Describes an action that updates an analytics distribution, without carrying it out. The
 * attribute registers the id and entity key, GetActionMetadata reports them with a label and the
 * Update type, and GetFields lists the inputs. Both methods ignore their request and return the
 * same content each time. The field list repeats the one in CreateAnalyticsDistributionAction in
 * the same order, so the two lists have to be edited together.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.AnalyticalAccounting;

/// <summary>
/// GetActionMetadata repeats these two strings exactly, so the two places must change together.
/// </summary>
[EntityAction("taAnalyticsDistribution-update", "analytics-distribution")]
public class UpdateAnalyticsDistributionAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited, so the returned task is already complete.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are the id, the label, ActionType.Update and the entity key that is shared
        // with the create action.
        return new ActionMetadata("taAnalyticsDistribution-update", "Update analytics distribution", ActionType.Update, "analytics-distribution");
    }

    /// <summary>
    /// A new list is built on each call, so a caller can change it without affecting later results.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The entries run from document, amount and account fields, through the dimension value
        // and ID lookups, to the update mode, the requester flag, the user-defined strings and the
        // series. The Series values start at "1", which stands for All, while I_vUpdateIfExists
        // starts at "0". I_vaaTrxDimCodeBool is typed Int, and I_vRequesterTrx is the only Boolean
        // field.
        return
        [
            new FieldMetadata("I_vDOCNMBR", "Document number", FieldType.String),
            new FieldMetadata("I_vDOCTYPE", "Document type", FieldType.Int),
            new FieldMetadata("I_vAMOUNT", "Amount", FieldType.Decimal),
            new FieldMetadata("I_vaaAssignedPercent", "Assigned percent", FieldType.Decimal),
            new FieldMetadata("I_vDistSequence", "GL distribution sequence number", FieldType.Int),
            new FieldMetadata("I_vACTNUMST", "Account number string", FieldType.String),
            new FieldMetadata("I_vACTINDX", "Account index", FieldType.Int),
            new FieldMetadata("I_vDistRef", "Distribution reference", FieldType.String),
            new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String),
            new FieldMetadata("I_vaaTrxDim", "AA transaction dimension", FieldType.String),
            new FieldMetadata("I_vaaTrxDimCode", "AA transaction dimension code", FieldType.String),
            new FieldMetadata("I_vaaTrxDimCodeNum", "Transaction dimension numeric", FieldType.Decimal),
            new FieldMetadata("I_vaaTrxDimCodeBool", "Transaction dimension yes/no", FieldType.Int),
            new FieldMetadata("I_vaaTrxDimCodeDate", "Transaction dimension date", FieldType.Date),
            new FieldMetadata("I_vaaTrxDimID", "Transaction dimension ID", FieldType.Int),
            new FieldMetadata("I_vaaTrxCodeID", "Transaction dimension code ID", FieldType.Int),
            new FieldMetadata("I_vaaSubLedgerHdrID", "Subledger header lookup", FieldType.Int),
            new FieldMetadata("I_vaaSubLedgerDistID", "Subledger distribution lookup", FieldType.Int),
            new FieldMetadata("I_vaaSubLedgerAssignID", "Subledger assign lookup ID", FieldType.Int),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems =
                [
                    new("0", "Create only"),
                    new("1", "Update if exists"),
                    new("2", "Create, do not update"),
                ]
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
            new FieldMetadata("I_vSeries", "Series", FieldType.List)
            {
                ListItems =
                [
                    new("1", "All"),
                    new("2", "Financial"),
                    new("3", "Sales"),
                    new("4", "Purchasing"),
                    new("5", "Inventory"),
                    new("6", "Payroll"),
                    new("7", "Project"),
                ]
            },
        ];
    }
}
