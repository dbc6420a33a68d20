using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace lanleRa.Microservice.Shared.Request
{
    /// <summary>Get, Save, Update or Delete data from an ERP system.</summary>
    /// <remarks>Limit the fields, records, sorting and actions you pass to the minimum required for best performance.</remarks>
    public class QueryRequest : BaseRequest
    {
        /// <summary>Name of the report, used in the title. Defaults to the Entity or Resource if not specified.</summary>
        public string Name { get; set; }


        public string Entity { get; set; }

        /// <summary>
        /// ItemName and ItemSingular also appear under the same names on DuplicateRequest and
        /// QueryBuilderQuery.
        /// </summary>
        public string ItemName { get; set; }
        public string ItemSingular { get; set; }


        public string Context { get; set; }

        public string ApiName { get; set; }

        /// <summary>
        /// Both CompanyName and Company are carried, and this class does not relate or check one
        /// against the other.
        /// </summary>
        public string CompanyName { get; set; }

        public string Company { get; set; }

        /// <summary>What is returned from the dataset otherwise, restrict the fields, filter the database, sort the fields in a certain order or add virtual fields to the data</summary>
        public QueryModel Query { get; set; }

        /// <summary>Specify if the data should be returned as content, or a folder link. The "Folder" setting must be set to true on this function to get back a link, or it returns the data in the response, not in a folder.</summary>
        [DefaultValue(false)]
        public bool? Folder { get; set; }

        public List<QueryFileSplitModel> FileSplits { get; set; }

        /// <summary>To link data from different systems on different fields</summary>
        public List<QueryRequest> Subqueries { get; set; }

        public string AdditionalData { get; set; }

        /// <summary>Culture used to sort text.</summary>
        /// <example>en-us</example>
        public string Locale { get; set; }

        /// <summary>ID of the TimeZone, does not support GMT Offsets.</summary>
        /// <example>Central Standard Time (Mexico)</example>
        public string TimeZone { get; set; }

        /// <summary>Are you using a query defined in the Query Builder?</summary>
        [DefaultValue(false)]
        public bool? QueryBuilder { get; set; }

        /// <remarks>The method needs to be set to "UploadQuery" or "QueueQuery" to use this. This causes the output and input data from the dataset to be uploaded to another system. Useful when chaining the process together.</remarks>
        public UploadFileRequest Upload { get; set; }

        public ActionRequest Action { get; set; }


        /// <summary>
        /// Nullable, so leaving it out yields null rather than the enum's zero value.
        /// </summary>
        public FileFormat? FileFormat { get; set; }

        public string ChildCompany { get; set; }

        /// <summary>
        /// Initialised to Array. Because the property is nullable, a payload that sends null
        /// replaces that default with null.
        /// </summary>
        public ReturnType? ReturnType { get; set; } = Enums.ReturnType.Array;
    }
}
