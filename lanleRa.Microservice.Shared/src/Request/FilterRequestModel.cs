using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Request
{
    /// <summary>Data and configuration for inputs and outputs of data.</summary>
    /// <remarks>Gets the list of fields displayed in the data grid inputs.</remarks>
    public class FilterRequestModel
    {
        /// <summary>Usually deprecated, not recommended any longer.</summary>
        /// <returns>Gets a data url that was used as the starting point to get the data that should be returned.</returns>
        public string DataUrl { get; set; }

        /// <summary>For raw data, pass it in here.</summary>
        public List<JObject> Data { get; set; }

        /// <summary>Include Fields in the order and spelling you would like.</summary>
        public List<QueryFieldModel> Fields { get; set; }

        /// <summary>Restrict the record fields out of the payload for records this returns.</summary>
        public List<QueryRestrictionModel> Filters { get; set; }

        /// <summary>Sort the result.</summary>
        public List<QuerySortModel> Sorting { get; set; }

        /// <summary>Limit the results to certain number of records.</summary>
        public int? MaxRecords { get; set; }

        /// <summary>Specify what type of result to get back.</summary>
        public ReturnType ReturnType { get; set; }
    }
}
