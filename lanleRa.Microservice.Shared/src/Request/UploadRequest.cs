/*
 * Upload settings that nest a full QueryRequest, together with an optional tracking id, the target
 * microservice URL and code, chunking options and empty-value switches.
 */
using lanleRa.Microservice.Shared.Enums;
using System;

namespace lanleRa.Microservice.Shared.Request
{
    public class UploadRequest : BaseRequest
    {
        /// <summary>If specified, this ID is used for progress tracking instead of the session ID</summary>
        public Guid? UploadId { get; set; }

        /// <example>PurchaseOrders.csv</example>
        public string Filename { get; set; }

        public string MicroserviceUrl { get; set; }

        public string MicroserviceCode { get; set; }

        public QueryRequest Query { get; set; }

        public string ChunkField { get; set; }
        public string ChunkTable { get; set; }
        public FieldType? ChunkFieldType { get; set; }

        public int? ChunkGranularity { get; set; }

        /// <summary>
        /// These are nullable here, so unset can be told apart from false, unlike
        /// UploadDatabaseRequest, where they are plain bools that default to false.
        /// </summary>
        public bool? RemoveEmptyStrings { get; set; }
        public bool? RemoveEmptyDates { get; set; }
        public bool? RemoveEmptyNumbers { get; set; }

        public int? SemaphoreSize { get; set; }
    }
}
