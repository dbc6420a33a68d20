/*
 * Describes the taCreateSopPaymentInsertRecord action, which inserts a deposit or payment record
 * for a sales document, as metadata only. GetActionMetadata returns its identity with Create type
 * and the rm-sales-trx entity. GetFields returns the parameter list: document, customer,
 * checkbook, card and check details, plus two coded lists for payment type and returned data. Both
 * methods ignore their request and return the same values for every caller.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Sales;

/// <summary>
/// Entity action that maps to the Dynamics GP taCreateSopPaymentInsertRecord native business procedure.
/// Insert a record for a deposit/payment transaction.
/// </summary>
[EntityAction("taCreateSopPaymentInsertRecord", "rm-sales-trx", false)]
public class CreateSopPaymentAction : GpBaseAction
{
    /// <summary>
    /// Uses literals only. The request is unused and nothing is awaited.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The procedure name here must match the one in the EntityAction attribute, and the entity
        // rm-sales-trx must match as well.
        return new ActionMetadata("taCreateSopPaymentInsertRecord", "Create sop payment",
            ActionType.Create, "rm-sales-trx");
    }

    /// <summary>
    /// Builds and returns a new list per call, so callers can modify it freely.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Payment type codes split by label: "1" to "3" are deposits and "4" to "6" are payments,
        // each in cash, check and credit card order. For example, "5" is a check payment.
        // I_vAction's codes run from "0" to "5", with "4" and "5" choosing separate or combined
        // documents for inserts and updates. I_vPROCESSELECTRONICALLY is typed Boolean, while the
        // expiration and void dates are typed Date.
        return
        [
            new FieldMetadata("I_vSOPTYPE",
                "SOP type", FieldType.Integer),
            new FieldMetadata("I_vSOPNUMBE",
                "SOP number", FieldType.String),
            new FieldMetadata("I_vCUSTNMBR",
                "Customer number", FieldType.String),
            new FieldMetadata("I_vCUSTNAME",
                "Customer name", FieldType.String),
            new FieldMetadata("I_vDOCDATE",
                "Document date", FieldType.Date),
            new FieldMetadata("I_vDOCAMNT",
                "Document amount", FieldType.Float),
            new FieldMetadata("I_vCHEKBKID",
                "Checkbook ID", FieldType.String),
            new FieldMetadata("I_vCARDNAME",
                "Card name", FieldType.String),
            new FieldMetadata("I_vCHEKNMBR",
                "Check number", FieldType.String),
            new FieldMetadata("I_vRCTNCCRD",
                "Receipt number credit card", FieldType.String),
            new FieldMetadata("I_vAUTHCODE",
                "Authorization code", FieldType.String),
            new FieldMetadata("I_vEXPNDATE",
                "Expiration date", FieldType.Date),
            new FieldMetadata("I_vPYMTTYPE",
                "Payment type", FieldType.List)
            {
                ListItems = [
                    new FieldListItemMetadata("1", "Cash deposit"),
                    new FieldListItemMetadata("2", "Check deposit"),
                    new FieldListItemMetadata("3", "Credit card deposit"),
                    new FieldListItemMetadata("4", "Cash payment"),
                    new FieldListItemMetadata("5", "Check payment"),
                    new FieldListItemMetadata("6", "Credit card payment")
                ]
            },
            new FieldMetadata("I_vDOCNUMBR",
                "Document number", FieldType.String),
            new FieldMetadata("I_vAction",
                "Type of data to return", FieldType.List)
            {
                ListItems = [
                    new FieldListItemMetadata("0", "All documents"),
                    new FieldListItemMetadata("1", "Inserts"),
                    new FieldListItemMetadata("2", "Updates"),
                    new FieldListItemMetadata("3", "Deletes"),
                    new FieldListItemMetadata("4", "Returns inserts and updates as separate documents"),
                    new FieldListItemMetadata("5", "Combines all inserts and updates into a single document")
                ]
            },
            new FieldMetadata("I_vSEQNUMBR",
                "Sequence number", FieldType.Integer),
            new FieldMetadata("I_vMDFUSRID",
                "Modified user ID", FieldType.String),
            new FieldMetadata("I_vVOIDDATE",
                "Void date", FieldType.Date),
            new FieldMetadata("I_vPROCESSELECTRONICALLY",
                "Process electronically", FieldType.Boolean),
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
