/*
 * Fetches a stored attachment by id from the GP database through a connection from
 * DatabaseHelper.GetDbConnection. It returns an Attachment carrying the trimmed file name, the
 * bytes and a MIME type derived from the stored file type, or null when no row matches.
 */
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Request;
using System.Data.Common;
using System.IO;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Helpers
{
    public static class DownloadHelper
    {
        public static async Task<object> GetFile(DownloadFileRequest request)
        {
            // Await using disposes the connection when the method returns, on every path.
            await using var connection = DatabaseHelper.GetDbConnection(request.Company, request.Service, request.Credentials);

            var id = request.File;
            // Everything from the first dot onward is removed, so 123.pdf becomes 123 and a.b.c
            // becomes a.
            if (id.Contains('.'))
                id = id.Substring(0, request.File.IndexOf(".", System.StringComparison.Ordinal));

            var sql = "select coAttachmentItems.fileName, CO00105.FileType, coAttachmentItems.BinaryBlob from coAttachmentItems " +
                  "inner join CO00105 on CO00105.Attachment_ID = coAttachmentItems.Attachment_ID " +
                  "where coAttachmentItems.Attachment_ID = " + DatabaseHelper.FormatString(id);

            // The connection is opened here because this method reads directly and does not go
            // through GetDataSet, which would open it itself.
            connection.Open();

            await using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                await using (DbDataReader reader = await command.ExecuteReaderAsync())
                {
                    if (!reader.HasRows)
                        return null;

                    // Only the first matching row is read, so any further rows are ignored.
                    reader.Read();
                    var filename = reader.GetString(0);
                    var filetype = reader.GetString(1);
                    var file = await reader.GetStream(2).ToByteArrayAsync();

                    var attachment = new Attachment
                    {
                        Name = filename.Trim(),
                        File = file,
                        ContentType = GetContentType(filetype.Trim().ToLowerInvariant())
                    };
                    return attachment;
                }
            }
        }

        /// <summary>
        /// Expects a lowercase extension without a dot. Aliases such as jpg and jpeg, or tif and
        /// tiff, map to the same type, and anything unlisted becomes application/octet-stream.
        /// </summary>
        private static string GetContentType(string type)
        {
            string result;
            switch (type)
            {
                case "xls":
                    result = "application/vnd.ms-excel";
                    break;
                case "xlsx":
                    result = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    break;
                case "doc":
                    result = "application/msword";
                    break;
                case "docx":
                    result = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                    break;
                case "ppt":
                    result = "application/vnd.ms-powerpoint";
                    break;
                case "pptx":
                    result = "application/vnd.openxmlformats-officedocument.presentationml.presentation";
                    break;
                case "xml":
                    result = "application/xml";
                    break;
                case "json":
                    result = "application/json";
                    break;
                case "csv":
                    result = "text/csv";
                    break;
                case "txt":
                    result = "text/plain";
                    break;
                case "rtf":
                    result = "application/rtf";
                    break;
                case "pdf":
                    result = "application/pdf";
                    break;
                case "bmp":
                    result = "image/bmp";
                    break;
                case "gif":
                    result = "image/gif";
                    break;
                case "jpeg":
                    result = "image/jpeg";
                    break;
                case "jpg":
                    result = "image/jpeg";
                    break;
                case "png":
                    result = "image/png";
                    break;
                case "svg":
                    result = "image/svg+xml";
                    break;
                case "tif":
                    result = "image/tiff";
                    break;
                case "tiff":
                    result = "image/tiff";
                    break;
                case "webp":
                    result = "image/webp";
                    break;
                case "mp3":
                    result = "audio/mpeg";
                    break;
                case "wav":
                    result = "audio/wav";
                    break;
                case "avi":
                    result = "video/x-msvideo";
                    break;
                case "mp4":
                    result = "video/mp4";
                    break;
                case "zip":
                    result = "application/zip";
                    break;
                case "gz":
                    result = "application/gzip";
                    break;
                default:
                    result = "application/octet-stream";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Private extension that buffers a whole stream into a byte array. Seek rewinds to the
        /// start first, so the stream must support seeking.
        /// </summary>
        static async Task<byte[]> ToByteArrayAsync(this Stream input)
        {
            await using (var ms = new MemoryStream())
            {
                input.Seek(0, SeekOrigin.Begin);
                await input.CopyToAsync(ms);
                return ms.ToArray();
            }
        }
    }
}
