/*
 * Dispatches metadata requests for the financial entities, keyed by strings such as "gl-account",
 * to one static class per entity. The methods pass different inputs on: the table lookup hands its
 * connection to the account summary and the system database name and version to account
 * transactions. The field lookup creates its own connection from service and credential settings.
 * Unknown keys give empty tables, fields and forms, but null field names and restrictions.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading.Tasks;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Financial;
public static class Financial
{
    /// <summary>
    /// Only five entities map field numbers. "gl-bank-deposit" and "gl-checkbook" fall through to
    /// null, the same as an unknown key.
    /// </summary>
    public static Tuple<string, string> GetFieldName(string entity, int fieldNumber)
    {
        return entity switch
        {
            "gl-account" => Account.GetFieldName(fieldNumber),
            "gl-mda" => Mda.GetFieldName(fieldNumber),
            "gl-account-transaction" => AccountTransaction.GetFieldName(fieldNumber),
            "gl-account-summary" => AccountSummary.GetFieldName(fieldNumber),
            "gl-bank-transaction" => BankTransaction.GetFieldName(fieldNumber),
            _ => null
        };
    }

    public static List<TableMetadata> GetTables(string entity, string version, string systemDatabase, DbConnection db)
    {
        return entity switch
        {
            "gl-account" => Account.GetTables(),
            "gl-mda"     => Mda.GetTables(),
            "gl-account-transaction" => AccountTransaction.GetTables(systemDatabase, version),
            "gl-account-summary" => AccountSummary.GetTables(db),
            "gl-bank-transaction" => BankTransaction.GetTables(),
            "gl-bank-deposit" => BankDeposit.GetTables(),
            "gl-checkbook" => Checkbook.GetTables(),
            _ => new List<TableMetadata>()
        };
    }

    /// <summary>
    /// Only three entities build restrictions. Every other key yields null, which callers must
    /// handle.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db, string entity)
    {
        return entity switch
        {
            "gl-account-transaction" => await AccountTransaction.GetSplitQueryRestrictions(db),
            "gl-bank-transaction" => await BankTransaction.GetSplitQueryRestrictions(db),
            "gl-bank-deposit" => await BankDeposit.GetSplitQueryRestrictions(db),
            _ => null
        };
    }

    public static FieldMetadataResponse GetFields(string entity, string version, Dictionary<string, string> service,
        Dictionary<string, string> credentials)
    {
        // The connection is created even for entities that never use it, such as "gl-mda" or
        // "gl-checkbook". The using declaration disposes it when the method returns, after the
        // chosen branch has run, so a field builder must not hold on to it for later use.
        using var connection = DatabaseHelper.GetDbConnection(null, service, credentials);
        return entity switch
        {
            "gl-account" => Account.GetFields(connection),
            "gl-mda" =>     Mda.GetFields(),
            "gl-account-transaction" => AccountTransaction.GetFields(connection, version),
            "gl-account-summary" => AccountSummary.GetFields(connection),
            "gl-bank-transaction" => BankTransaction.GetFields(),
            "gl-bank-deposit" => BankDeposit.GetFields(),
            "gl-checkbook" => Checkbook.GetFields(),
            _ => new FieldMetadataResponse()
        };
    }

    /// <summary>
    /// Passing null concatenates the forms of account, account transaction, bank transaction and
    /// bank deposit, in that order. "gl-mda", "gl-account-summary" and "gl-checkbook" have no forms
    /// and get an empty list.
    /// </summary>
    public static List<FormMetadata> GetForms(string? entity = null)
    {
        // If no entity is specified, return all forms
        if (entity == null)
        {
            var allForms = new List<FormMetadata>();
            // Add forms from each financial entity type
            allForms.AddRange(Account.GetForms());
            allForms.AddRange(AccountTransaction.GetForms());
            allForms.AddRange(BankTransaction.GetForms());
            allForms.AddRange(BankDeposit.GetForms());
            return allForms;
        }
        
        // Return forms for specific entity
        return entity switch
        {
            "gl-account" => Account.GetForms(),
            "gl-account-transaction" => AccountTransaction.GetForms(),
            "gl-bank-transaction" => BankTransaction.GetForms(),
            "gl-bank-deposit" => BankDeposit.GetForms(),
            _ => new List<FormMetadata>() // No forms available for other entities
        };
    }
}
