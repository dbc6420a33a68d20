namespace lanleRa.ConnectorLib;

/// <summary>
/// Names of the GP eConnect procedures that actions refer to by nameof.
/// </summary>
public static class Interop
{
    public enum GpTechActions
    {
        taPopPoDelete,
        taPopRctUserDefined,
        taPOPMapSites,
        taPopRemoveSopLink
    }
}
