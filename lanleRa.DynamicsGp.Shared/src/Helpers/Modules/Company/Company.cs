/*
 * Routes metadata requests for company-level entities to per-entity static helpers by matching a
 * string key in switch expressions. Tables and fields cover five keys. Field names and split query
 * restrictions cover only the tax detail key, and forms cover only shipping method and batch. An
 * unmatched key yields null, except in GetForms, which yields an empty list. Calling GetForms with
 * no key merges every form this class knows about.
 */
using System.Data.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Company;

public static class Company
{
    /// <summary>
    /// Any key other than the tax detail entity returns null without calling a helper.
    /// </summary>
    public static Tuple<string, string> GetFieldName(string entity, int fieldNumber)
    {
        return entity switch
        {
            "cmp-tax-detail-trx" => TaxDetailTransaction.GetFieldName(fieldNumber),
            _ => null
        };
    }

    public static List<TableMetadata> GetTables(string entity)
    {
        return entity switch
        {
            "cmp-tax-detail-trx" => TaxDetailTransaction.GetTables(),
            "cmp-shipping-method" => ShippingMethod.GetTables(),
            "cmp-batch" => Batch.GetTables(),
            "cmp-note" => Note.GetTables(),
            "cmp-attachment" => Attachment.GetTables(),
            _ => null
        };
    }

    /// <summary>
    /// For an unmatched key the task completes with null and the connection is never used.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db, string entity)
    {
        return entity switch
        {
            "cmp-tax-detail-trx" => await TaxDetailTransaction.GetSplitQueryRestrictions(db),
            _ => null
        };
    }

    /// <summary>
    /// The version string is forwarded only to the batch and attachment helpers; the other helpers
    /// ignore it.
    /// </summary>
    public static FieldMetadataResponse GetFields(string entity, string version)
    {
        return entity switch
        {
            "cmp-tax-detail-trx" => TaxDetailTransaction.GetFields(),
            "cmp-shipping-method" => ShippingMethod.GetFields(),
            "cmp-batch" => Batch.GetFields(version),
            "cmp-note" => Note.GetFields(),
            "cmp-attachment" => Attachment.GetFields(version),
            _ => null
        };
    }

    public static List<FormMetadata> GetForms(string entity = null)
    {
        // A null key concatenates shipping method forms, then batch forms, in that order.
        if (entity == null)
        {
            var result = new List<FormMetadata>();

            result.AddRange(ShippingMethod.GetForms());
            result.AddRange(Batch.GetForms());
            
            return result;
        }
        
        // Unlike the other lookups, an unknown key here gives an empty list, so callers need no
        // null check.
        return entity switch
        {
            "cmp-shipping-method" => ShippingMethod.GetForms(),
            "cmp-batch" => Batch.GetForms(),
            _ => new List<FormMetadata>()
        };
    }
}
