/*
 * Describes the tables or scripted subqueries a query reads and how each one joins to another; a
 * TableMetadataResponse returns them. A TableMetadata names either a table, or a script with an
 * alias, and can add a table to join to, a join method and field pairs. Every constructor creates
 * JoinFields, so it is empty rather than null for a plain table.
 */
using lanleRa.Microservice.Shared.Enums;
using System;
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Query;

namespace lanleRa.Microservice.Shared.Response
{
	public class TableMetadata
	{
		public TableMetadata()
		{
            JoinFields = new Dictionary<string, string>();
        }

        public TableMetadata(string table)
		{
			Table = table;
            JoinFields = new Dictionary<string, string>();
        }

        public TableMetadata(string script, string alias)
        {
            Script = script;
            Alias = alias;
            JoinFields = new Dictionary<string, string>();
        }

        /// <summary>
        /// The joinFields list alternates left and right names. A null or blank name in a left slot
        /// is skipped, and an unpaired last name is dropped. Dictionary.Add throws
        /// ArgumentException if a left name repeats, as in ("Id", "A", "Id", "B").
        /// </summary>
        public TableMetadata(string table, string joinToTable, JoinMethod joinMethod, params string[] joinFields)
        {
            Table = table;
            JoinToTable = joinToTable;
            JoinMethod = joinMethod;
            JoinFields = new Dictionary<string, string>();

			string from = null;
			foreach (var item in joinFields)
			{
				if (String.IsNullOrWhiteSpace(from))
				{
					from = item;
				}
				else
				{
					JoinFields.Add(from, item);
					from = null;
				}
			}
		}

		public TableMetadata(string script, string alias, string joinToTable, JoinMethod joinMethod, params string[] joinFields)
		{
			Script = script;
			Alias = alias;
			JoinToTable = joinToTable;
			JoinMethod = joinMethod;
			JoinFields = new Dictionary<string, string>();

			string from = null;
			foreach (var item in joinFields)
			{
				if (String.IsNullOrWhiteSpace(from))
				{
					from = item;
				}
				else
				{
					JoinFields.Add(from, item);
					from = null;
				}
			}
		}

		public string DatabaseName { get; set; }
		public string Table { get; set; }
        public string Script { get; set; }
        public string Alias { get; set; }
        public string JoinToTable { get; set; }
		public JoinMethod? JoinMethod { get; set; }
		public Dictionary<string, string> JoinFields { get; set; }
        public List<QueryModel> Restrictions { get; set; }
        public Guid? DataSourceId { get; set; }
    }

	public class TableMetadataResponse : BaseResponse
	{
		public TableMetadataResponse()
		{
            Status = "ok";
        }

		public List<TableMetadata> Tables { get; set; }
		/// <summary>
		/// This is 0 when Tables is null; no constructor creates the list.
		/// </summary>
		public int Count => Tables?.Count ?? 0;

    }
}
