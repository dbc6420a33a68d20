namespace lanleRa.DynamicsGp.Shared.Models;

/// <summary>
/// A value of a SmartList Builder restriction: the from and to value of each kind.
/// </summary>
public class SmartListBuilderRestrictionValue
{
    public int LineItem { get; set; }

    public int ValueNumber { get; set; }

    public string FromStringValue { get; set; }

    public string ToStringValue { get; set; }

    public decimal FromAmount { get; set; }

    public decimal ToAmount { get; set; }

    public DateTime FromDate { get; set; }

    public DateTime ToDate { get; set; }

    public DateTime FromTime { get; set; }

    public DateTime ToTime { get; set; }
}
