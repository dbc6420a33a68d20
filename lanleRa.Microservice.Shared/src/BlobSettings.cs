/*
 * Plain settings for blob storage; CacheHelper builds container URLs from the account and
 * container names.
 */
using System.Net.Http;

namespace lanleRa.Microservice.Shared
{
    public class BlobSettings
    {

		public string StorageAccountName { get; set; }

		public string ContainerName { get; set; }

		public string DocumentContainerName { get; set; }

		public string StorageAccountKey { get; set; }

	}
}
