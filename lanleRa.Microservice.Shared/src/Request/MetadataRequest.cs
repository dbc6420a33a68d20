using lanleRa.Microservice.Shared.Enums;
using System.Collections.Generic;
using System;

namespace lanleRa.Microservice.Shared.Request
{
    public class MetadataRequest : BaseRequest
    {
        /// <summary>
        /// Type and ActionType are nullable enums, so leaving them out gives null instead of the
        /// enum's zero value.
        /// </summary>
        public MetadataType? Type { get; set; }

        public string Entity { get; set; }

        public string Action { get; set; }

        public string Integration { get; set; }

        public string Template { get; set; }

        public string Company { get; set; }

        public string Environment { get; set; }

        public ActionType? ActionType { get; set; }

        public string Language { get; set; }

        public string Script { get; set; }

        public bool RemoveEmpty { get; set; } = false; // This is not passed from the API, because it does not pass multi select array types well, and it's removed in the API

        public bool RemoveEmptyStrings { get; set; } = false; //Array type unable to pass easily

        public bool RemoveEmptyDates { get; set; } = false; //Array type unable to pass easily

        public bool RemoveEmptyNumbers { get; set; } = false; //Array type unable to pass easily

        public bool? IncludeViews { get; set; }

        public bool? RemoveTables { get; set; }

        public bool? IncludeSystemDatabase { get; set; }

        public bool? Folder { get; set; }

        /// <summary>
        /// Unlike the nullable flags above, this is a plain bool, so an omitted value reads as
        /// false.
        /// </summary>
        public bool RemoveBlobs { get; set; }

        public List<string> Companies { get; set; }

        public int? UserType { get; set; }

        public string User { get; set; }

        public bool? HasFavorites { get; set; }

        public List<long> TableNumbers { get; set; }

        /// <summary>
        /// Both a list and a single DataSource are carried, and this class does not check that only
        /// one is set.
        /// </summary>
        public List<DataSource> DataSources { get; set; }

        public DataSource DataSource { get; set; }

        public string Parameter { get; set; }
    }
}
