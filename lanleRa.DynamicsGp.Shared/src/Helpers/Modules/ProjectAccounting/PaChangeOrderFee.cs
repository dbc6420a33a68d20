/*
 * Supplies the three metadata entry points shared by the project-accounting helpers, for change
 * order fees. The table list holds one entry built from an empty string. The field and action
 * responses wrap newly created empty lists, never null.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

public static class PaChangeOrderFee
{
    public static List<Microservice.Shared.Response.TableMetadata> GetTables()
    {
        var tables = new List<Microservice.Shared.Response.TableMetadata>();

        tables.Add(new Microservice.Shared.Response.TableMetadata(""));

        return tables;
    }

    public static Microservice.Shared.Response.FieldMetadataResponse GetFields()
    {
        var fields = new List<Microservice.Shared.Response.FieldMetadata>();

        return new Microservice.Shared.Response.FieldMetadataResponse { Fields = fields };
    }

    public static Microservice.Shared.Response.ActionMetadataResponse GetActions()
    {
        var actions = new List<Microservice.Shared.Response.ActionMetadata>();

        return new Microservice.Shared.Response.ActionMetadataResponse() { Actions = actions };
    }
}
