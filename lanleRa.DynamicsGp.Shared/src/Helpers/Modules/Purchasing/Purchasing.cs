/*
 * Routes "pm-" entity keys to the matching purchasing module for field names, table metadata,
 * split-query restrictions, relationships, field metadata and forms. Each method is a string
 * switch on the entity key, but the methods do not all cover the same keys. Unknown keys yield
 * null from some methods and an empty object from others. GetFields alone creates a database
 * connection, and it disposes it when it returns.
 */
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System.Data.Common;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing;

public static class Purchasing
{
    /// <summary>
    /// Has no case for pm-payables-dist or pm-payables-apply, so those keys return null just like
    /// unknown ones.
    /// </summary>
    public static Tuple<string, string>? GetFieldName(string entity, int fieldNumber)
    {
        return entity switch
        {
            "pm-vendor" => Vendor.GetFieldName(fieldNumber),
            "pm-vendor-address" => VendorAddress.GetFieldName(fieldNumber),
            "pm-purchase-order" => PurchaseOrder.GetFieldName(fieldNumber),
            "pm-purchase-order-line" => PurchaseOrderLine.GetFieldName(fieldNumber),
            "pm-payables-trx" => PayablesTransaction.GetFieldName(fieldNumber),
            "pm-receivings-trx" => ReceivingsTransaction.GetFieldName(fieldNumber),
            "pm-receivings-trx-line" => ReceivingsTransactionLine.GetFieldName(fieldNumber),
            _ => null
        };
    }
    /// <summary>
    /// Forwards the version string only to the purchase-order-line, payables-trx and payables-apply
    /// modules; the other branches ignore it.
    /// </summary>
    public static List<TableMetadata>? GetTables(string entity, string version)
    {
        return entity switch
        {
            "pm-vendor" => Vendor.GetTables(),
            "pm-vendor-address" => VendorAddress.GetTables(),
            "pm-purchase-order" => PurchaseOrder.GetTables(),
            "pm-purchase-order-line" => PurchaseOrderLine.GetTables(version),
            "pm-payables-trx" => PayablesTransaction.GetTables(version),
            "pm-payables-dist" => PayablesDistribution.GetTables(),
            "pm-receivings-trx" => ReceivingsTransaction.GetTables(),
            "pm-receivings-trx-line" => ReceivingsTransactionLine.GetTables(),
            "pm-payables-apply" => PayablesApply.GetTables(version),
            _ => null
        };
    }

    /// <summary>
    /// Only the six transactional entities have date-split restrictions. Vendor, vendor-address,
    /// payables-apply and unknown keys return null. A module's own null result is passed through
    /// unchanged. The connection comes from the caller and is not disposed here.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>?> GetSplitQueryRestrictions(DbConnection db, string entity)
    {
        return entity switch
        {
            "pm-purchase-order" => await PurchaseOrder.GetSplitQueryRestrictions(db),
            "pm-purchase-order-line" => await PurchaseOrderLine.GetSplitQueryRestrictions(db),
            "pm-payables-trx" => await PayablesTransaction.GetSplitQueryRestrictions(db),
            "pm-payables-dist" => await PayablesDistribution.GetSplitQueryRestrictions(db),
            "pm-receivings-trx" => await ReceivingsTransaction.GetSplitQueryRestrictions(db),
            "pm-receivings-trx-line" => await ReceivingsTransactionLine.GetSplitQueryRestrictions(db),
            _ => null
        };
    }

    /// <summary>
    /// Unlisted entities get a freshly constructed response rather than null, so callers can use
    /// the result without a null check.
    /// </summary>
    public static RelationshipMetadataResponse GetRelationships(string entity)
    {
        return entity switch
        {
            "pm-vendor" => Vendor.GetRelationships(),
            "pm-payables-trx" => PayablesTransaction.GetRelationships(),
            "pm-purchase-order" => PurchaseOrder.GetRelationships(),
            "pm-receivings-trx" => ReceivingsTransaction.GetRelationships(),
            _ => new RelationshipMetadataResponse()
        };
    }

    public static FieldMetadataResponse? GetFields(string entity, string version, Dictionary<string, string> service, Dictionary<string, string> credentials)
    {
        // The connection is created with null as its first argument on every call, even for
        // unknown keys. It is disposed when the method returns, and only the pm-vendor branch uses
        // it.
        using var db = DatabaseHelper.GetDbConnection(null, service, credentials);
        return entity switch
        {
            "pm-vendor" => Vendor.GetFields(db),
            "pm-vendor-address" => VendorAddress.GetFields(),
            "pm-purchase-order" => PurchaseOrder.GetFields(),
            "pm-purchase-order-line" => PurchaseOrderLine.GetFields(version),
            "pm-payables-trx" => PayablesTransaction.GetFields(version),
            "pm-payables-dist" => PayablesDistribution.GetFields(),
            "pm-receivings-trx" => ReceivingsTransaction.GetFields(),
            "pm-receivings-trx-line" => ReceivingsTransactionLine.GetFields(),
            "pm-payables-apply" => PayablesApply.GetFields(version),
            _ => null
        };
    }

    /// <summary>
    /// Calling with no entity concatenates the forms of four modules in fixed order: payables
    /// transactions, purchase orders, vendors, then receivings transactions.
    /// </summary>
    public static List<FormMetadata> GetForms(string entity = null)
    {
        if (entity == null)
        {
            var lst = new List<FormMetadata>();
            lst.AddRange(PayablesTransaction.GetForms());
            lst.AddRange(PurchaseOrder.GetForms());
            lst.AddRange(Vendor.GetForms());
            lst.AddRange(ReceivingsTransaction.GetForms());
            return lst;
        }

        // A named entity outside those four yields an empty list rather than null.
        return entity switch
        {
            "pm-payables-trx" => PayablesTransaction.GetForms(),
            "pm-purchase-order" => PurchaseOrder.GetForms(),
            "pm-vendor" => Vendor.GetForms(),
            "pm-receivings-trx" => ReceivingsTransaction.GetForms(),
            _ => new List<FormMetadata>()
        };
    }
}
