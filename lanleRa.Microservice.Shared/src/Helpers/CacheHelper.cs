/*
 * Stores and reads cache entries, one blob per id, in the container named by BlobSettings, signing
 * in with one shared DefaultAzureCredential. PutData gzips a string or byte array and tags the
 * blob Type=data. PutError stores the message as plain UTF-8 and tags it Type=error, with
 * URL-encoded error text. Each write uploads with overwrite, then sets metadata that includes an
 * Updated timestamp. GetError reads only the metadata and returns null unless the blob exists and
 * is typed error. GetData downloads and gunzips the body, so it expects a blob written by PutData.
 */
using Azure.Identity;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace lanleRa.Microservice.Shared.Helpers
{
	public static class CacheHelper
	{

		/// <summary>
		/// Created once and shared by every method; false leaves interactive browser sign-in out of
		/// the credential chain.
		/// </summary>
		private static DefaultAzureCredential credentials = new DefaultAzureCredential(false);

		public static async Task<bool> PutError(BlobSettings blob, string id, string error, string message)
		{
			var blobContainerClient = new BlobContainerClient(new Uri($"https://{blob.StorageAccountName}.blob.core.windows.net/{blob.ContainerName}"), credentials);
			// The message is the blob body and is not gzipped, so GetData cannot decode it;
			// GetError returns the Error metadata value instead.
			var data = new MemoryStream(UTF8Encoding.UTF8.GetBytes(message));
			// Metadata is sent as HTTP headers, so free-text values are URL-encoded here and
			// decoded in GetError; Updated uses the round-trip "O" format.
			var metadata = new Dictionary<string, string>
			{
				["Type"] = "error",
				["Error"] = HttpUtility.UrlEncode(error),
				["ErrorDescription"] = HttpUtility.UrlEncode(message),
				["Updated"] = DateTime.UtcNow.ToString("O"),
			};

			var blockBlob = blobContainerClient.GetBlobClient(id);
			// Overwrite true replaces any existing blob with this id, whether it held data or an
			// error; metadata is set after the upload so these tags are the ones left on the blob.
			await blockBlob.UploadAsync(data, true);
			await blockBlob.SetMetadataAsync(metadata);
			return true;
		}

		public static async Task<bool> PutData(BlobSettings blob, string id, string data)
		{
			var blobContainerClient = new BlobContainerClient(new Uri($"https://{blob.StorageAccountName}.blob.core.windows.net/{blob.ContainerName}"), credentials);
			// The returned MemoryStream is already rewound to position 0, so the upload reads the
			// whole gzip payload.
			var zipStream = CompressStream(data);
			var metadata = new Dictionary<string, string>
			{
				["Type"] = "data",
				["Updated"] = DateTime.UtcNow.ToString("O")
			};

			var blockBlob = blobContainerClient.GetBlobClient(id);
			await blockBlob.UploadAsync(zipStream, true);
			await blockBlob.SetMetadataAsync(metadata);
			return true;
		}

		public static async Task<bool> PutData(BlobSettings blob, string id, byte[] data)
		{
			var blobContainerClient = new BlobContainerClient(new Uri($"https://{blob.StorageAccountName}.blob.core.windows.net/{blob.ContainerName}"), credentials);
			// Bytes are gzipped as given; GetData decodes whatever it gunzips as UTF-8 text.
			var zipStream = CompressStream(data);
			var metadata = new Dictionary<string, string>
			{
				["Type"] = "data",
				["Updated"] = DateTime.UtcNow.ToString("O")
			};

			var blockBlob = blobContainerClient.GetBlobClient(id);
			await blockBlob.UploadAsync(zipStream, true);
			await blockBlob.SetMetadataAsync(metadata);
			return true;
		}

		public static async Task<bool> Exists(BlobSettings blob, string id)
		{
			var blobContainerClient = new BlobContainerClient(new Uri($"https://{blob.StorageAccountName}.blob.core.windows.net/{blob.ContainerName}/{id}"), credentials);
			var blockBlob = blobContainerClient.GetBlobClient(id);
			if (blockBlob == null)
			{
				return false;
			}

			// Returns the service's existence check; Response<bool> converts implicitly to bool.
			return await blockBlob.ExistsAsync();
		}

		public static async Task<string?> GetError(BlobSettings blob, string id)
		{
			var blobContainerClient = new BlobContainerClient(new Uri($"https://{blob.StorageAccountName}.blob.core.windows.net/{blob.ContainerName}/{id}"), credentials);
			var blockBlob = blobContainerClient.GetBlobClient(id);
			if (blockBlob == null)
			{
				return null;
			}

			var isThere = await blockBlob.ExistsAsync();
			if (!isThere)
			{
				return null;
			}

			// Only the properties are fetched; the body is not downloaded to read the error.
			var properties = await blockBlob.GetPropertiesAsync();

			var type = GetMetadataValue(properties.Value.Metadata, "Type");
			if (type != "error")
			{
				return null;
			}

			// A missing or blank Error value falls back to InternalServerError, e.g. metadata
			// Type=error with Error=" " yields "InternalServerError".
			return HttpUtility.UrlDecode(GetMetadataValue(properties.Value.Metadata, "Error", "InternalServerError"));
		}

		public static async Task<string> GetData(BlobSettings blob, string id)
		{
			var blobContainerClient = new BlobContainerClient(new Uri($"https://{blob.StorageAccountName}.blob.core.windows.net/{blob.ContainerName}/{id}"), credentials);
			var blockBlob = blobContainerClient.GetBlobClient(id);
			if (blockBlob == null)
			{
				return null;
			}

			var isThere = await blockBlob.ExistsAsync();
			if (!isThere)
			{
				return null;
			}

			var blockBlobData = await blockBlob.DownloadAsync();
			// The whole body is gunzipped in memory and decoded as UTF-8; a body that is not gzip
			// makes GZipStream throw.
			return Decompress(blockBlobData.Value.Content);
		}

		#region Helpers

		/// <summary>
		/// Decompress the given stream
		/// </summary>
		/// <param name="source">Source stream</param>
		/// <returns></returns>
		private static string Decompress(Stream source)
		{
			byte[] data = null;
			using (var zip = new GZipStream(source, CompressionMode.Decompress))
			using (var memory = new MemoryStream())
			{
				// The full decompressed payload is collected before decoding, so multibyte UTF-8
				// characters are never split across reads.
				zip.CopyTo(memory);
				data = memory.ToArray();
			}
			return UTF8Encoding.UTF8.GetString(data);
		}

		/// <summary>
		/// Compress the given string
		/// </summary>
		/// <param name="data">String to compress</param>
		/// <returns></returns>
		private static Stream CompressStream(string data)
		{
			MemoryStream memory = new MemoryStream();
			// leaveOpen true lets the writer dispose the GZipStream without closing memory;
			// Write(char[]) emits the characters as UTF-8 bytes with no length prefix, so
			// Decompress reads back exactly the original text.
			BinaryWriter binaryWriter = new BinaryWriter(new GZipStream(memory, CompressionMode.Compress, true), Encoding.UTF8);
			binaryWriter.Write(data.ToCharArray());
			binaryWriter.Flush();
			// Disposing writes the gzip trailer; it has to happen before the stream is rewound and
			// returned, or the uploaded data would be incomplete.
			binaryWriter.Dispose();
			memory.Seek(0, SeekOrigin.Begin);
			return memory;
		}

		/// <summary>
		/// Compress the given bytes
		/// </summary>
		/// <param name="data">Bytes to compress</param>
		/// <returns></returns>
		private static Stream CompressStream(byte[] data)
		{
			var memory = new MemoryStream();
			// Closing the GZipStream at the end of the using block finishes the gzip data, while
			// leaveOpen keeps memory usable for the rewind below.
			using (var zip = new GZipStream(memory, CompressionMode.Compress, true))
			{
				zip.Write(data, 0, data.Length);
			}

			memory.Seek(0, SeekOrigin.Begin);
			return memory;
		}

		/// <summary>
		/// Compress the given bytes
		/// </summary>
		/// <param name="data">Bytes to compress</param>
		/// <returns></returns>
		private static byte[] Compress(byte[] data)
		{
			using (var memory = new MemoryStream())
			{
				using (var zip = new GZipStream(memory, CompressionMode.Compress, true))
				{
					zip.Write(data, 0, data.Length);
				}

				// ToArray runs after the GZipStream is closed, so the array holds the complete
				// gzip output.
				return memory.ToArray();
			}
		}

		/// <summary>
		/// Get the metadata of the given key with an optional default value.
		/// </summary>
		/// <param name="metadata">Metadata</param>
		/// <param name="key">Key to get</param>
		/// <param name="defaultValue">Optional default Value</param>
		/// <returns></returns>
		private static string? GetMetadataValue(IDictionary<string, string> metadata, string key, string? defaultValue = null)
		{
			if (!metadata.ContainsKey(key))
			{
				return defaultValue;
			}

			var value = metadata[key];
			// A missing key and a whitespace value behave alike, both giving defaultValue, which
			// is null unless one is passed.
			return string.IsNullOrWhiteSpace(value) ? defaultValue : value;
		}

		#endregion

	}
}
