using lanleRa.Microservice.Shared.Enums;
using System;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Request
{
    public class UploadDatabaseRequest : BaseRequest
    {

        /// <summary>If specified, this ID is used for progress tracking instead of the session ID</summary>
        public Guid? UploadId { get; set; }

        public string DatabaseMicroserviceUrl { get; set; }

        public string DatabaseMicroserviceCode { get; set; }

        /// <summary>SQL Service to connect to</summary>
        /// <example>{ "ServiceID": location }</example>
        public Dictionary<string, string> DatabaseService { get; set; }

        /// <summary>Username and password to connect with</summary>
        /// <example>{ "Username": "DOTNET_CLIENT" }</example>
        public Dictionary<string, string> DatabaseCredentials { get; set; }

        /// <summary>Database or Schema to get the data from</summary>
        /// <example>DOTNET_CLIENT</example>
        public string Database { get; set; }


        /// <summary>
        /// These are plain bools defaulting to false, unlike the nullable flags on UploadRequest,
        /// so an omitted flag reads as false.
        /// </summary>
        public bool RemoveEmpty { get; set; } = false;

        public bool RemoveEmptyStrings { get; set; } = false;

        public bool RemoveEmptyDates { get; set; } = false;

        public bool RemoveEmptyNumbers { get; set; } = false;

        /// <summary>
        /// A plain bool here, but nullable on MetadataRequest.
        /// </summary>
        public bool IncludeViews { get; set; } = false;

        /// <summary>Provide Table Name to only upload specific Tables, can be a comma list of tables, or blank for all tables</summary>
        /// <example>ITEM,ITEM_LEDGER_ENTRY</example>
        public string Table { get; set; }

        /// <summary>Provide the entity number if all Table names are not unqiue, or something like %$%TABLE.NUMBER%$% if names are unique, but numbers are different</summary>
        /// <example>%$%TABLE.NUMBER%$%</example>
        public string ChunkField { get; set; }

        /// <summary>
        /// Nullable, so a request without chunk settings leaves both type and granularity null.
        /// </summary>
        public FieldType? ChunkFieldType { get; set; }

        public int? ChunkGranularity { get; set; }

        /// <summary>
        /// Nullable. Null means no size was given, and this class supplies no fallback.
        /// </summary>
        public int? SemaphoreSize { get; set; }
    }
}
