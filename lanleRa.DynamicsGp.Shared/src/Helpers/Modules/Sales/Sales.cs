using lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales
{
    /// <summary>
    /// Routes each entity key to the class that owns its metadata. Keys are matched exactly and
    /// case-sensitively, so any new entity must be added to every switch that should know about it.
    /// </summary>
    public static class Sales
    {
        #region Functions - Public

        /// <summary>
        /// a function to get the field name based on the field number.
        /// </summary>
        /// <param name="entity"> is the entity name</param>
        /// <param name="fieldNumber"> is the field number</param>
        /// <returns> a tuple of the table name and field name</returns>
        public static Tuple <string, string> GetFieldName(string entity, int fieldNumber)
        {
            // Only six entities can resolve a field number; an unknown entity, or one without
            // field numbers such as "rm-trx-dist", yields null, so callers must check for it.
            switch (entity)
            {
                case "rm-customer":
                    return Customer.GetFieldName(fieldNumber);

                case "rm-customer-address":
                    return CustomerAddress.GetFieldName(fieldNumber);

                case "rm-prospect":
                    return Prospect.GetFieldName(fieldNumber);

                case "rm-sales-trx":
                    return SalesTransaction.GetFieldName(fieldNumber);

                case "rm-sales-line-item":
                    return SalesTransactionLine.GetFieldName(fieldNumber);

                case "rm-trx":
                    return ReceivablesTransaction.GetFieldName(fieldNumber);

                default:
                    return null;
            }
        }

        /// <summary>
        /// a function to get the tables for a specified entity.
        /// </summary>
        /// <param name="entity"> is the entity name</param>
        /// <returns> a list of tables</returns>
        public static List<TableMetadata> GetTables(string entity, string version)
        {
            // The version string is passed on only for the transaction entities, whose table lists
            // depend on it; the others ignore it. An unknown entity returns null rather than an
            // empty list.
            switch (entity)
            {
                case "rm-customer":
                    return Customer.GetTables();

                case "rm-customer-address":
                    return CustomerAddress.GetTables();

                case "rm-prospect":
                    return Prospect.GetTables();

                case "rm-sales-trx":
                    return SalesTransaction.GetTables(version);

                case "rm-sales-line-item":
                    return SalesTransactionLine.GetTables(version);

                case "rm-trx":
                    return ReceivablesTransaction.GetTables(version);

                case "rm-trx-dist":
                    return ReceivablesDistribution.GetTables();

                case "rm-salesperson":
                    return Salesperson.GetTables();

                case "rm-sales-territory":
                    return SalesTerritory.GetTables();

                case "rm-trx-apply":
                    return ReceivablesApply.GetTables();

                default:
                    return null;
            }
        }

        /// <summary>
        /// function to get the split query restrictions.
        /// </summary>
        public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db, string entity)
        {
            // Only transaction and distribution entities split their queries; every other entity
            // returns null, meaning no split.
            switch (entity)
            {
                case "rm-sales-trx":
                    return await SalesTransaction.GetSplitQueryRestrictions(db);

                case "rm-sales-line-item":
                    // Line items are split with the same restrictions as their parent
                    // transactions, so header and line queries cover the same ranges.
                    return await SalesTransaction.GetSplitQueryRestrictions(db);

                case "rm-trx":
                    return await ReceivablesTransaction.GetSplitQueryRestrictions(db);

                case "rm-trx-dist":
                    return await ReceivablesDistribution.GetSplitQueryRestrictions(db);

                default:
                    return null;
            }
        }

        /// <summary>
        /// a function to get the relationships for a specified entity.
        /// </summary>
        /// <returns> a response containing a list of relationships</returns>
        public static RelationshipMetadataResponse GetRelationships(string entity)
        {
            // Unknown entities get an empty response instead of null, so callers can read it
            // without a null check.
            switch (entity)
            {
                case "rm-customer":
                    return Customer.GetRelationships();

                case "rm-sales-trx":
                    return SalesTransaction.GetRelationships();

                case "rm-salesperson":
                    return Salesperson.GetRelationships();

                case "rm-sales-territory":
                    return SalesTerritory.GetRelationships();

                case "rm-trx":
                    return ReceivablesTransaction.GetRelationships();

                default:
                    return new RelationshipMetadataResponse();
            }
        }

        /// <summary>
        /// a function to get the favorites for a specified entity.
        /// </summary>
        /// <returns> a response containing a list of favorites</returns>
        public static FavoriteMetadataResponse GetFavorites(string entity)
        {
            // Only customers define favourites; every other entity gets an empty response.
            switch (entity)
            {
                case "rm-customer":
                    return Customer.GetFavorites();

                default:
                    return new FavoriteMetadataResponse();
            }
        }

        /// <summary>
        /// a function to get the fields for a specified entity.
        /// </summary>
        /// <param name="entity"> is the entity name</param>
        /// <returns> a response containing a list of fields and their metadata</returns>
        public static FieldMetadataResponse GetFields(string entity, string version,
            Dictionary<string, string> service, Dictionary<string, string> credentials)
        {
            // The connection is opened before the switch but used only for customer fields; every
            // other branch, including the default, never touches it.
            using (DbConnection dbConnection = DatabaseHelper.GetDbConnection(null, service, credentials))
            switch (entity)
            {
                case "rm-customer":
                    return Customer.GetFields(dbConnection);

                case "rm-customer-address":
                    return CustomerAddress.GetFields();

                case "rm-prospect":
                    return Prospect.GetFields();

                case "rm-sales-trx":
                    return SalesTransaction.GetFields(version);

                case "rm-sales-line-item":
                    return SalesTransactionLine.GetFields(version);

                case "rm-trx":
                    return ReceivablesTransaction.GetFields(version);

                case "rm-trx-dist":
                    return ReceivablesDistribution.GetFields();

                case "rm-salesperson":
                    return Salesperson.GetFields();

                case "rm-sales-territory":
                    return SalesTerritory.GetFields();

                case "rm-trx-apply":
                    return ReceivablesApply.GetFields();

                default:
                    return new FieldMetadataResponse();
            }
        }

        /// <summary>
        /// a function to get the forms for a specified entity.
        /// </summary>
        /// <param name="entity"> is the entity name</param>
        /// <returns>a list of form metadata</returns>
        public static List<FormMetadata> GetForms(string entity = null)
        {
            // A null entity means every form, gathered in the order customer, transaction, line
            // item. Any other unknown entity returns an empty list.
            if (entity == null)
            {
                List<FormMetadata> results = new List<FormMetadata>();
                results.AddRange(Customer.GetForms());
                results.AddRange(SalesTransaction.GetForms());
                results.AddRange(SalesTransactionLine.GetForms());
                return results;
            }

            switch (entity)
            {
                case "rm-customer":
                    return Customer.GetForms();

                case "rm-sales-trx":
                    return SalesTransaction.GetForms();

                case "rm-sales-line-item":
                    return SalesTransactionLine.GetForms();

                default:
                    return new List<FormMetadata>();
            }
        }

        #endregion Functions - Public
    }
}
