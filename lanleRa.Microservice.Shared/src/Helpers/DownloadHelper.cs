/*
 * Maps a file extension to the MIME content type to send with a download, using one switch over
 * literal cases.
 */
using Azure.Storage.Blobs;

namespace lanleRa.Microservice.Shared.Helpers
{
	public static class DownloadHelper
	{

		/// <summary>
		/// Get the content type for the given extension
		/// </summary>
		/// <param name="type">File extention to get the content type for.</param>
		/// <returns></returns>
		public static string GetContentType(string type)
		{
			// Matching is exact and case-sensitive, with no leading dot: "pdf" gives
			// application/pdf, but "PDF", ".pdf" or null fall through to the default.
			switch (type)
			{
				case "xls":
					return "application/vnd.ms-excel";
				case "xlsx":
					return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
				case "doc":
					return "application/msword";
				case "docx":
					return "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
				case "ppt":
					return "application/vnd.ms-powerpoint";
				case "pptx":
					return "application/vnd.openxmlformats-officedocument.presentationml.presentation";
				case "xml":
					return "application/xml";
				case "json":
					return "application/json";
				case "csv":
					return "text/csv";
				case "txt":
					return "text/plain";
				case "rtf":
					return "application/rtf";
				case "pdf":
					return "application/pdf";
				case "bmp":
					return "image/bmp";
				case "gif":
					return "image/gif";
				// jpeg and jpg share one result, as do tif and tiff below.
				case "jpeg":
				case "jpg":
					return "image/jpeg";
				case "png":
					return "image/png";
				case "svg":
					return "image/svg+xml";
				case "tif":
				case "tiff":
					return "image/tiff";
				case "webp":
					return "image/webp";
				case "mp3":
					return "audio/mpeg";
				case "wav":
					return "audio/wav";
				case "avi":
					return "video/x-msvideo";
				case "mp4":
					return "video/mp4";
				case "zip":
					return "application/zip";
				case "gz":
					return "application/gzip";
				default:
					// Any extension not listed is served as generic binary data.
					return "application/octet-stream";
			}
		}
	}
}
