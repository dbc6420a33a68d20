/*
 * Exposes company-level file attachments as one queryable table named "Attachments", built from a
 * SQL query rather than a plain table name. GetTables supplies that query, and GetFields describes
 * the columns the query returns. Each field's first argument must match the "Attachments" name
 * given in GetTables, and its column name must match a column or alias in the SELECT.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Company
{
    /// <summary>
    /// Defines the field metadata for the GP Company module.
    /// </summary>
    public static class Attachment
    {
        /// <summary>
        /// The inner join keeps only attachment items that have a CO00102 row. The left join
        /// rebuilds a key from each SY03900 NOTEINDX: the index is cast to 4 bytes and converted to
        /// hex text, and SUBSTRING keeps the 8 digits after the leading "0x". Rows with no matching
        /// note keep a null NOTEINDX. FileId is Attachment_ID with trailing spaces trimmed.
        /// </summary>
        private const string GetAttachmentSql = @"select coAttachmentItems.Attachment_ID, rtrim(coAttachmentItems.Attachment_ID) as FileId, coAttachmentItems.fileName, Notes.NOTEINDX, CO00102.DELETE1, CO00102.CREATDDT, CO00102.CREATETIME, CO00102.CRUSRID, CO00102.BusObjKey as BusObjKey from coAttachmentItems inner join CO00102 on CO00102.Attachment_ID = coAttachmentItems.Attachment_ID left join (select NOTEINDX, '0\System\Notes\' + SUBSTRING(CONVERT(varchar(11), CONVERT(varbinary(4), CAST(NOTEINDX as INT)), 1), 3, 8) as BusObjKey from SY03900) Notes on Notes.BusObjKey = CO00102.BusObjKey";

        public static List<TableMetadata> GetTables()
        {
            return new List<TableMetadata> {

                //Primary
                new TableMetadata(GetAttachmentSql, "Attachments")
            };
        }

        /// <summary>
        /// The FileId entry is the one typed as an attachment. It points at the trimmed alias, not
        /// at the raw Attachment_ID column.
        /// </summary>
        public static FieldMetadataResponse GetFields(string version)
        {
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("Attachments", "Attachment_ID", "Attachment ID", FieldType.Text, 1, true),
                new FieldMetadata("Attachments","fileName", "File name", FieldType.Text, true),
                new FieldMetadata("Attachments","FileId", "File", FieldType.Attachment, true),
                new FieldMetadata("Attachments", "DELETE1", "Deleted", FieldType.Boolean, false),
                new FieldMetadata("Attachments", "CREATDDT", "Created date", FieldType.Date, false),
                new FieldMetadata("Attachments", "CREATETIME", "Created time", FieldType.Time, false),
                new FieldMetadata("Attachments", "CRUSRID", "Created user ID", FieldType.Text, false),
                new FieldMetadata("Attachments", "NOTEINDX", "Note index", FieldType.Integer, true),
                new FieldMetadata("Attachments", "BusObjKey", "Business object key", FieldType.Text, true),
            };

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
