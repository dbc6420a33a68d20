namespace lanleRa.DynamicsGp.Shared.Models;

/// <summary>
/// A field matched between two tables of a SmartList Builder list (a row of SLB11100).
/// </summary>
public class SmartListBuilderMatchedField
{
    public string FieldName { get; set; }

    public int TableNumber { get; set; }

    public int MatchedTableNumber { get; set; }

    public int FieldNumber { get; set; }

    public bool BlankField { get; set; }
}
