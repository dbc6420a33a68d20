namespace lanleRa.DynamicsGp.Shared.Models;

/// <summary>
/// A table matched to another table of a SmartList Builder list (a row of SLB11000).
/// </summary>
public class SmartListBuilderMatchedTable
{
    public string TableName { get; set; }

    public int TableNumber { get; set; }

    public int MatchedTableNumber { get; set; }
}
