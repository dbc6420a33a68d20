namespace lanleRa.Microservice.Shared.Helpers;

using lanleRa.Microservice.Shared.Request;
using Newtonsoft.Json.Linq;

/// <summary>
/// Upload Helper
/// </summary>
public static class UploadHelper
{
    /// <summary>
    /// Upload
    /// </summary>
    /// <param name="request"></param>
    /// <param name="data"></param>
    public static void Upload(UploadFileRequest request, JArray data)
    {
    }
}
