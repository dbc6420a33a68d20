/*
 * Response holding a single version string.
 */
using System;

namespace lanleRa.Microservice.Shared.Response
{
    public class VersionResponse
    {
        public string Version { get; set; }
    }
}
