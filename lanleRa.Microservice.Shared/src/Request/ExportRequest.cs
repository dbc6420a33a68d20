namespace lanleRa.Microservice.Shared.Request
{
    public class ExportRequest : BaseRequest
    {
        /// <summary>Entity or View</summary>
        /// <example>ServiceItem</example>
        public string Entity { get; set; }

        /// <summary>
        /// ExportDestination also derives from BaseRequest, so a destination carries every base
        /// member in addition to its own.
        /// </summary>
        public ExportDestination Destination { get; set; }
    }

    public class ExportDestination : BaseRequest
    {

        public string AzureFunctionUrl { get; set; }

        /// <summary>Specify a security code if one exists on the Azure function.</summary>
        public string AzureFunctionCode { get; set; }

        public string Folder { get; set; }

        /// <summary>Provide a filename if you want it to overwrite that file every time, leave blank to create a new file each run.</summary>
        public string File { get; set; }
    }
}
