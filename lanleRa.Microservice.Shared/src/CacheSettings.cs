/*
 * Blob settings preset to the cache account and container, with the access key read from the
 * environment.
 */
namespace lanleRa.Microservice.Shared;

public class CacheSettings : BlobSettings
{
    public CacheSettings()
    {
        StorageAccountName = "eonecache";
        ContainerName = "cache";
		StorageAccountKey = Environment.GetEnvironmentVariable("cache-key");
    }
}
