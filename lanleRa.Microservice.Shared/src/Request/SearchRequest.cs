/*
 * Search input that pairs a search string and entity with the fields to search and return,
 * optional restrictions and sorting, a record cap, and locale and time zone settings.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using System.Collections.Generic;
using System.ComponentModel;

namespace lanleRa.Microservice.Shared.Request
{
    public class SearchRequest : BaseRequest
    {
        /// <example>Mark</example>
        public string SearchString { get; set; }

        /// <example>Customer</example>
        public string Entity { get; set; }

        public string CompanyName { get; set; }

        public string Company { get; set; }

        /// <summary>
        /// Kept separate from Fields, so the fields searched and the fields returned can differ.
        /// </summary>
        public List<QueryFieldModel> SearchFields { get; set; }

        /// <example>[{\"field\": \"No\"},{\"field\": \"Short Description\"},{\"field\": \"Description\"}]</example>
        public List<QueryFieldModel> Fields { get; set; }

        /// <example>10</example>
        public int? MaxRecords { get; set; }

        public string AdditionalData { get; set; }

        /// <summary>Culture used to sort text.</summary>
        /// <example>en-us</example>
        public string Locale { get; set; }

        /// <summary>ID of the TimeZone, does not support GMT Offsets.</summary>
        /// <example>Central Standard Time (Mexico)</example>
        public string TimeZone { get; set; }

        public List<QueryRestrictionModel> Restrictions { get; set; }
        public List<QuerySortModel> Sorting { get; set; }

        /// <summary>
        /// DefaultValue is only metadata; the initializer is what makes the value false.
        /// </summary>
        [DefaultValue(false)]
        public bool CaseInsensitive { get; set; } = false;

        /// <summary>
        /// Defaults to Array, but because it is nullable it can still be sent explicitly as null.
        /// </summary>
        public ReturnType? ReturnType { get; set; } = Enums.ReturnType.Array;
    }
}
