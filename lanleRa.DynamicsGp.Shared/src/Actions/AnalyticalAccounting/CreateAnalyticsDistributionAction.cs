/*
 * Describes an action that creates an analytics distribution, without carrying it out. The
 * attribute registers the id and entity key, GetActionMetadata reports them with a label and the
 * Create type, and GetFields lists the accepted inputs. Both methods ignore their request and
 * return the same content on every call. UpdateAnalyticsDistributionAction declares the same
 * fields in the same order, so the two lists have to be edited together.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.AnalyticalAccounting;

/// <summary>
/// GetActionMetadata repeats these two strings exactly, so the two places must be changed together.
/// </summary>
[EntityAction("taAnalyticsDistribution-create", "analytics-distribution")]
public class CreateAnalyticsDistributionAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited, so the returned task is already complete.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are the id, the label, ActionType.Create and the entity key that is shared
        // with the update action.
        return new ActionMetadata("taAnalyticsDistribution-create", "Create analytics distribution", ActionType.Create, "analytics-distribution");
    }

    /// <summary>
    /// A new list is built on each call, so a caller can change it without affecting later results.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Document fields come first, then the account, dimension and subledger lookup fields,
        // then the update mode, the requester flag and five user-defined strings, with I_vSeries
        // last. A dimension value can be given as a string code, a Decimal, an Int yes/no or a
        // Date. The Series values start at "1", which stands for All, whereas the update-mode
        // values start at "0".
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
