/*
 * Request body types for query builder operations. QueryBuilderRequest picks an operation through
 * Type and carries either one query or widget, or lists of them, plus extension dependencies and a
 * publishing destination. QueryBuilderQuery, QueryBuilderWidget and ExtensionDependency are plain
 * property holders that are used inside it.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.QueryBuilder;
using lanleRa.Microservice.Shared.Request;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Request
{
    public class QueryBuilderRequest : BaseRequest
    {
        public QueryBuilderRequestType Type { get; set; }

        public List<ExtensionDependency> Dependencies { get; set; }

        public QueryBuilderQuery Query { get; set; }

        /// <summary>
        /// This list sits alongside the single Query, and nothing here ties which of the two is
        /// used to Type.
        /// </summary>
        public List<QueryBuilderQuery> Queries { get; set; }

        public QueryBuilderWidget Widget { get; set; }

        public List<QueryBuilderWidget> Widgets { get; set; }

        public string PublishConnectorId { get; set; }

        public DataSource Destination { get; set; }

        public string ExtensionVersion { get; set; }

        public string SchemaSyncMode { get; set; }
    }

    public class QueryBuilderQuery
    {
        //Query Properties
        public string Id { get; set; }
        public string Name { get; set; }
        public string ItemName { get; set; }
        public string ItemSingular { get; set; }
        public string ApiName { get; set; }
        
        /// <summary>Specify a group for the query, or leave empty to link to the system row 0 {00000000-0000-000000000000}.</summary>
        public string Group { get; set; }
        public QueryBuilderTable Table { get; set; }
        /// <summary>
        /// EntityId and MaxRecords are not nullable, so a payload that omits them cannot be told
        /// apart from one that sends their default values.
        /// </summary>
        public Guid EntityId { get; set; }
        public FileFormat? FileFormat { get; set; }
        public int MaxRecords { get; set; }
        public List<DataSource> DataSources { get; set; }
    }

    public class QueryBuilderWidget
    {
        /// <example>My Widget</example>
        public string Title { get; set; }

        public int PageExtensionNumber { get; set; }

        /// <example>CustomerAccountBase</example>
        public string SourceTable { get; set; }

        /// <example>ScoreCard</example>
        public string ControlType { get; set; }

        /// <example>lanleRa.CustomerCommunication.Page.11000</example>
        public string WidgetExtensionNumber { get; set; }

        /// <example>lanleRa.CustomerCommunication</example>
        public string WidgetBaseUrl { get; set; }

        public Guid WidgetId { get; set; }

        /// <summary>
        /// A list of pairs rather than a dictionary, so key order is kept and the same key may
        /// appear more than once.
        /// </summary>
        public List<KeyValuePair<string, string>> Parameters { get; set; }

        public string EmbedLocation { get; set; }

        public string PageName { get; set; }
    }

    /// <summary>
    /// Identifies one dependency by id, name, publisher and version, all kept as strings, so
    /// versions are not parsed or compared here.
    /// </summary>
    public class ExtensionDependency
    {
        public string Id { get; set; }

        public string DependencyName { get; set; }

        public string Publisher { get; set; }

        public string Version { get; set; }
    }
}
