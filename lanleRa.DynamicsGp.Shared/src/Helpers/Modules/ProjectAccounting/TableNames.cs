namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

/// <summary>
/// Aliases of the combined work and history views that PaMiscLogLine joins. The scripted fields
/// there name the line alias directly (paMiscLogLine.PAbillnoteidx), so the values must stay equal
/// to those names.
/// </summary>
public static class TableNames
{
    public const string paMiscLog = "paMiscLog";

    public const string paMiscLogLine = "paMiscLogLine";
}
