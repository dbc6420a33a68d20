namespace lanleRa.ConnectorLib.Routing;

/// <summary>
/// Marks a ConnectorAction class as the action named action of the entity entity; the Connector
/// finds action classes by this attribute. route, UseLedgerCompany, discontinued and
/// includeIdentifiers are the named forms some action classes use.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class EntityActionAttribute : Attribute
{
    public EntityActionAttribute(string action, string? entity = null, bool enabled = true, string? route = null,
        bool UseLedgerCompany = true, bool discontinued = false, bool includeIdentifiers = true)
    {
        Action = action;
        // A route given without an entity names the entity the action belongs to.
        Entity = entity ?? route;
        Enabled = enabled;
        Route = route;
        this.UseLedgerCompany = UseLedgerCompany;
        Discontinued = discontinued;
        IncludeIdentifiers = includeIdentifiers;
    }

    public string Action { get; }

    public string? Entity { get; }

    public bool Enabled { get; }

    public string? Route { get; }

    public bool UseLedgerCompany { get; }

    public bool Discontinued { get; }

    public bool IncludeIdentifiers { get; }
}
