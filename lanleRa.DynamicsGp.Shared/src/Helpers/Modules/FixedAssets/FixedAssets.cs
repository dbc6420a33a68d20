/*
 * Routes fixed-asset metadata requests to the per-entity helpers Asset, AssetBook and
 * AssetPurchase by matching an entity key. Matching uses exact, case-sensitive string comparison
 * against "fa-asset", "fa-book" and "fa-purchase". For unknown keys the field-name, table and
 * field lookups return null, but GetForms returns an empty list.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Response;
using System.Data.Common;
using System;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FixedAssets
{
    public static class FixedAssets
    {
        public static Tuple<string, string> GetFieldName(string entity, int fieldNumber)
        {
            return entity switch
            {
                "fa-asset" => Asset.GetFieldName(fieldNumber),
                "fa-book" => AssetBook.GetFieldName(fieldNumber),
                "fa-purchase" => AssetPurchase.GetFieldName(fieldNumber),
                _ => null,
            };
        }

        public static List<TableMetadata> GetTables(string entity)
        {
            return entity switch
            {
                "fa-asset" => Asset.GetTables(),
                "fa-book" => AssetBook.GetTables(),
                "fa-purchase" => AssetPurchase.GetTables(),
                _ => null,
            };
        }

        /// <summary>
        /// The connection is obtained before the entity is checked and is disposed by the using
        /// declaration when the method returns. AssetPurchase ignores it because its catalogue is
        /// static, and an unknown entity still obtains a connection before returning null.
        /// </summary>
        public static FieldMetadataResponse GetFields(string entity, Dictionary<string, string> service, Dictionary<string, string> credentials)
        {
            using DbConnection conn = DatabaseHelper.GetDbConnection(null, service, credentials);

            return entity switch
            {
                "fa-asset" => Asset.GetFields(conn),
                "fa-book" => AssetBook.GetFields(conn),
                "fa-purchase" => AssetPurchase.GetFields(),
                _ => null,
            };
        }

        public static List<FormMetadata> GetForms(string entity = null)
        {
            // With no entity, the forms from Asset and AssetBook are concatenated in that order.
            // AssetPurchase contributes no forms, so "fa-purchase" falls to the default arm and
            // yields an empty list.
            if (entity == null)
            {
                var forms = new List<FormMetadata>();
                forms.AddRange(Asset.GetForms());
                forms.AddRange(AssetBook.GetForms());
                return forms;
            }
            return entity switch
            {
                "fa-asset" => Asset.GetForms(),
                "fa-book" => AssetBook.GetForms(),
                _ => new List<FormMetadata>(),
            };
        }
    }
}
