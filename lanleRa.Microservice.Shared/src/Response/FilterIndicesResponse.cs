using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
    /// <summary>
    /// This is the response returned by our API calls when we are expecting a set of indices back based on computing against the passed in Json data.
    /// </summary>
    public class FilterIndicesResponse
    {
        public string Status { get; set; } = "ok";
        public string ErrorDescription { get; set; }

        /// <summary>
        /// List containing the indices (position in the array) which matched our filter criteria.
        /// </summary>
        public List<int> Indices { get; set; }

        /// <summary>
        /// Null when Indices is unset; zero means the filter ran and nothing matched.
        /// </summary>
        public int? Count => Indices?.Count;
    }
}
