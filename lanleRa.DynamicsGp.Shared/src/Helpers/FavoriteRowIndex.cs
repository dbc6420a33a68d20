using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace lanleRa.DynamicsGp.Shared.Helpers;

/// <summary>
/// Indexes rows of the ASI_Favorite_SY_Connections datasheet by a composite key made of the
/// dictionary, list, scope, company, user class, user and name columns, so that all rows matching
/// a favourite can be looked up without scanning the whole table.
/// </summary>
public sealed class FavoriteRowIndex
{
	/// <summary>
	/// ToLookup builds the groups once, so each GetRows call is a hash lookup instead of a table
	/// scan. Rows added to or removed from the source collection afterwards are not seen.
	/// </summary>
	private readonly ILookup<FavoriteKey, DataRow> rows;

	public FavoriteRowIndex(DataRowCollection source)
	{
		rows = source.Cast<DataRow>().ToLookup(FavoriteRowIndex.GetKey);
	}

	/// <summary>
	/// Returns every indexed row whose Dictionary, List, Scope, Company, UserClass, User and Name
	/// match those of the given favourite row. Returns an empty sequence when there is no match.
	/// </summary>
	public IEnumerable<DataRow> GetRows(DataRow favorite)
	{
		return rows[FavoriteRowIndex.GetKey(favorite)];
	}

	/// <summary>
	/// Builds the lookup key from the 7 identifying columns of a favourite row.
	/// </summary>
	private static FavoriteKey GetKey(DataRow row)
	{
		// ToString turns DBNull into an empty string, so a null column and an empty one give the
		// same key.
		return new FavoriteKey(
			row["ASI_Favorite_Dict_ID"].ToString(),
			row["ASI_Favorite_Type"].ToString(),
			row["ASI_Favorite_Save_Level"].ToString(),
			row["CMPANYID"].ToString(),
			row["USRCLASS"].ToString(),
			row["USERID"].ToString(),
			row["ASI_Favorite_Name"].ToString());
	}

	/// <summary>
	/// A record struct compares all seven strings by value, so rows with equal column text share
	/// one key. Comparison is ordinal and case-sensitive.
	/// </summary>
	private readonly record struct FavoriteKey(
		string Dictionary,
		string List,
		string Scope,
		string Company,
		string UserClass,
		string User,
		string Name);
}
