/*
 * Describes saved report definitions: which columns to show with an optional summary, which
 * restrictions filter the rows, how rows are sorted and grouped, and how many records to return.
 * The definitions are wrapped in a response marked "ok". Enum inputs such as SummaryMethod,
 * RestrictionType and DateValue are turned into their member names, so the objects hold strings.
 * Each part can name a Table as well as a Field, and the overloads without a table leave Table
 * null.
 */
using lanleRa.Microservice.Shared.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace lanleRa.Microservice.Shared.Response
{
    #region Columns
    public class FavoriteColumnMetadata
    {
        public FavoriteColumnMetadata() { }

        public FavoriteColumnMetadata(int column, string field, SummaryMethod? summaryMethod = null)
        {
            Column = column;
            Field = field;
            // When no summary is given, SummaryMethod stays null instead of holding a name.
            if (summaryMethod.HasValue)
            {
                SummaryMethod = System.Enum.GetName(typeof(lanleRa.Microservice.Shared.Enums.SummaryMethod), summaryMethod);
            }
        }
        /// <summary>
        /// Same as above, but also records the table the field belongs to.
        /// </summary>
        public FavoriteColumnMetadata(int column, string table, string field, SummaryMethod? summaryMethod = null)
        {
            Column = column;
            Table = table;
            Field = field;
            if (summaryMethod.HasValue) 
            {
                SummaryMethod = System.Enum.GetName(typeof(lanleRa.Microservice.Shared.Enums.SummaryMethod), summaryMethod);
            }
        }
        public int Column { get; set; }

        public string Table { get; set; }

        public string Field { get; set; }

        public string SummaryMethod { get; set; }
    }
    #endregion

    #region Grouping
    public class FavoriteGroupingMetadata
    {
        public FavoriteGroupingMetadata() { }
        public FavoriteGroupingMetadata(string field) {
            Field = field;
        }
        public FavoriteGroupingMetadata(string table, string field) 
        {
            Table = table;
            Field = field;
        }
        public string Table { get; set; }

        public string Field { get; set; }
    }
    #endregion

    #region Restrictions
    public class FavoriteRestrictionMetadata
    {
        public FavoriteRestrictionMetadata()
        {

        }
        /// <summary>
        /// Builds a restriction with no operand, leaving Value null.
        /// </summary>
        public FavoriteRestrictionMetadata(string field, RestrictionType type)
        {
            Field = field;
            Operator = System.Enum.GetName(type);
        }
        public FavoriteRestrictionMetadata(string field, RestrictionType type, string value)
        {
            Field = field;
            Operator = System.Enum.GetName(type);
            // A plain string operand is tagged with the RestrictionValueType member name Constant,
            // which sets it apart from the date form below.
            Value = new FavoriteRestrictionValueMetadata
            {
				Type = System.Enum.GetName(RestrictionValueType.Constant),
                Value = value,
            };
        }
        public FavoriteRestrictionMetadata(string field, RestrictionType type, DateValue value)
        {
            Field = field;
            Operator = System.Enum.GetName(type);
            // A DateValue operand is stored as the DateValue member's name, not a concrete date,
            // and is tagged DateTimeValue.
            Value = new FavoriteRestrictionValueMetadata
            {
                Type = System.Enum.GetName(RestrictionValueType.DateTimeValue),
                Value = System.Enum.GetName(value),
            };
        }

		/// <summary>
		/// Table-qualified counterparts of the three constructors above, with the same rules for
		/// Value.
		/// </summary>
		public FavoriteRestrictionMetadata(string table, string field, RestrictionType type)
		{
			Table = table;
			Field = field;
			Operator = System.Enum.GetName(type);
		}
		public FavoriteRestrictionMetadata(string table, string field, RestrictionType type, string value)
        {
            Table = table;
            Field = field;
            Operator = System.Enum.GetName(type);
            Value = new FavoriteRestrictionValueMetadata
            {
                Type = System.Enum.GetName(RestrictionValueType.Constant),
                Value = value,
            };
        }
        public FavoriteRestrictionMetadata(string table, string field, RestrictionType type, DateValue value)
        {
            Table = table;
            Field = field;
            Operator = System.Enum.GetName(type);
            Value = new FavoriteRestrictionValueMetadata
            {
                Type = System.Enum.GetName(RestrictionValueType.DateTimeValue),
                Value = System.Enum.GetName(value),
            };
        }

        public string Table { get; set; }

        public string Field { get; set; }

        public string Operator { get; set; }

        /// <summary>
        /// No constructor sets Conjunctive or Values.
        /// </summary>
        public string Conjunctive { get; set; }

        public FavoriteRestrictionValueMetadata Value { get; set; }

        public List<FavoriteRestrictionValueMetadata> Values { get; set; }
    }

    /// <summary>
    /// Holds the operand of a restriction: Type is a RestrictionValueType member name and Value is
    /// the text. The constructors above never set Table or Field.
    /// </summary>
    public class FavoriteRestrictionValueMetadata {
        public string Type { get; set; }
        public string Value {get;set;}
        public string Table { get; set; }
        public string Field {  get; set; }
    }
    #endregion

    #region Sorting
    public class FavoriteSortingMetadata
    {
        public FavoriteSortingMetadata() { }
        public FavoriteSortingMetadata(string field, bool descending = false) { 
            Field = field;    
            Descending = descending;
        }
        public FavoriteSortingMetadata(string table, string field, bool descending = false)
        {
            Table = table;
            Field = field;
            Descending = descending;
        }
        public string Table { get; set; }

        public string Field { get; set; }

        public bool Descending { get; set; }
    }
    #endregion

    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class FavoriteMetadata
    {
        /// <summary>
        /// Both constructors create every list empty, so columns, restrictions, sorts and groups
        /// can be added without null checks. These empty lists are still serialized, since only
        /// nulls are dropped.
        /// </summary>
        public FavoriteMetadata() {
            Columns = new List<FavoriteColumnMetadata>();
            Restrictions = new List<FavoriteRestrictionMetadata>();
            Sorting = new List<FavoriteSortingMetadata>();
            Grouping = new List<FavoriteGroupingMetadata>();
        }
        public FavoriteMetadata(string name) 
        {
			Name = name;
			Columns = new List<FavoriteColumnMetadata>();
            Restrictions = new List<FavoriteRestrictionMetadata>();
            Sorting = new List<FavoriteSortingMetadata>();
            Grouping = new List<FavoriteGroupingMetadata>();
		}
        /// <summary>
        /// The name of the favorite that describes what it does, which may vary depending on the users who have access to it.
        /// </summary>
        public string Name { get; set; }

        #region Properties
        public string Description { get; set; }

        public List<FavoriteColumnMetadata> Columns { get; set; }

        public List<FavoriteRestrictionMetadata> Restrictions { get; set; }

		/// <summary>
		/// Defaults to 100 on every new instance; setting it to null leaves it out of the JSON.
		/// </summary>
		public int? MaxRecords { get; set; } = 100;

		public List<FavoriteSortingMetadata> Sorting { get; set; }

        public List<FavoriteGroupingMetadata> Grouping { get; set; }

        //True if the favorite should be included in the list of entities returned.  Having it accessible in the entity list lets users view favorite data directly in the UI.
        public bool? AddEndpoint { get; set; }

        //The name of the entity to use as the base for the favorite.
        public string EntityName { get; set; }

        //If AddEndpoint is true, this entity will only be accessible by this user (or all if blank).
        public string User { get; set; }
        #endregion
    }

    /// <summary>
    /// Drops null properties when serialized, so a response whose Favorites list is unset omits it.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class FavoriteMetadataResponse : BaseResponse
    {
        public FavoriteMetadataResponse()
        {
            Status = "ok";
        }
        #region Favorites
        public List<FavoriteMetadata> Favorites { get; set; }
        #endregion
        /// <summary>
        /// Is null rather than 0 while Favorites is unset, since the constructor never creates the
        /// list.
        /// </summary>
        public int? Count => Favorites?.Count;
    }
}
