/*
 * Mirrors the entity, field, field type, granularity and field list of SplitFilesRequest, and adds
 * the keys, years and months to work on.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Request
{
    public class RepairSplitFilesRequest : BaseRequest
    {
        public string Entity { get; set; }

        public string Field { get; set; }

        public FieldType FieldType { get; set; }

        public int Granularity { get; set; }

        public List<FieldMetadata> Fields { get; set; }

        public List<string> Keys { get; set; }

        /// <summary>
        /// Months are held as pairs of ints, not as dates.
        /// </summary>
        public List<System.Tuple<int, int>> Months { get; set; }

        public List<int> Years { get; set; }
    }
}
