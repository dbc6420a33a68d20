/*
 * Describes change order budget lines for project accounting as one queryable view.
 * GetChangeOrderView unions the work budget table PA12101 with the open one, PA23500, and each
 * branch tags its rows with a literal Status of 0 or 1. GetTables registers the result under the
 * alias paChangeOrder. No history table is read, unlike the change order header view. GetFields
 * describes the view's columns and GetActions returns an empty action list.
 */
using System.Text;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

public static class PaChangeOrderBudget
{
    public static List<Microservice.Shared.Response.TableMetadata> GetTables()
    {
        var tables = new List<Microservice.Shared.Response.TableMetadata>();

        // The view is registered under paChangeOrder, the same alias PaChangeOrder uses for its
        // header view. Every field definition below names this alias.
        tables.Add(new Microservice.Shared.Response.TableMetadata(GetChangeOrderView(), "paChangeOrder"));

        return tables;
    }

    /// <summary>
    /// union all appends the open rows after the work rows without removing duplicates. It pairs
    /// columns by position, so both branch selects must keep an identical column list and order.
    /// </summary>
    private static string GetChangeOrderView()
    {
        var script = new StringBuilder();

        script.Append("select * from (" + GetChangeOrderWorkView() + ") paChangeOrderWork ");
        script.Append("union all select * from (" + GetChangeOrderOpenView() + ") paChangeOrderOpen");

        return script.ToString();
    }

    /// <summary>
    /// Status is the first selected column here, 0 for the work table. The column order must match
    /// GetChangeOrderOpenView exactly.
    /// </summary>
    private static string GetChangeOrderWorkView()
    {
        var script = new StringBuilder();

        script.Append("select 0 as Status, PACONTNUMBER, PACHGORDNO, PAPROJNUMBER, PAVARTOTFEEAMT, PAbegindate, PAEnDate, PATOTPRJFEEAMT, PATOTRETNFEEAMT, ");
        script.Append("PATOTRETNTNAMT, PATOTSRVCFEEAMT, PAClose_CB, PAVARPRJFEEAMT, PAVARRETFEEAMT, PAVARETNFEEAMT, PAVARSERVFEEAMT, PAPosted_Project_Fee, ");
        script.Append("PAPosted_Retainer_Fee, PAPOSTRETAMT, PAPosted_Service_Fee ");
        script.Append("from PA12101");
        return script.ToString();
    }

    /// <summary>
    /// Mirrors the work select column for column, reading PA23500 and tagging rows with Status 1.
    /// </summary>
    private static string GetChangeOrderOpenView()
    {
        var script = new StringBuilder();

        script.Append("select 1 as Status, PACONTNUMBER, PACHGORDNO, PAPROJNUMBER, PAVARTOTFEEAMT, PAbegindate, PAEnDate, PATOTPRJFEEAMT, PATOTRETNFEEAMT, ");
        script.Append("PATOTRETNTNAMT, PATOTSRVCFEEAMT, PAClose_CB, PAVARPRJFEEAMT, PAVARRETFEEAMT, PAVARETNFEEAMT, PAVARSERVFEEAMT, PAPosted_Project_Fee, ");
        script.Append("PAPosted_Retainer_Fee, PAPOSTRETAMT, PAPosted_Service_Fee ");
        script.Append("from PA23500");

        return script.ToString();
    }

    public static Microservice.Shared.Response.FieldMetadataResponse GetFields()
    {
        var fields = new List<Microservice.Shared.Response.FieldMetadata>();

        // Only change order number and project number take the overload with an extra integer, 1
        // and 2 respectively. The trailing boolean is true for the first eight fields and false
        // for the rest.
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PACHGORDNO", "Change order number", Microservice.Shared.Enums.FieldType.Text, 1, true));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAPROJNUMBER", "Project number", Microservice.Shared.Enums.FieldType.Text, 2, true));

        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PATOTPRJFEEAMT", "Project fee amount", Microservice.Shared.Enums.FieldType.Money, true));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PATOTRETNFEEAMT", "Retainer fee amount", Microservice.Shared.Enums.FieldType.Money, true));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PATOTRETNTNAMT", "Retention amount", Microservice.Shared.Enums.FieldType.Money, true));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PATOTSRVCFEEAMT", "Service fee amount", Microservice.Shared.Enums.FieldType.Money, true));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAVARTOTFEEAMT", "Total fee amount", Microservice.Shared.Enums.FieldType.Money, true));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PACONTNUMBER", "Contract number", Microservice.Shared.Enums.FieldType.Text, true));

        // Fields from here on carry false as their trailing boolean. They cover dates, the
        // PAClose_CB boolean, and variance and posted amounts typed as money.
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAbegindate", "Begin date", Microservice.Shared.Enums.FieldType.Date, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAEnDate", "End date", Microservice.Shared.Enums.FieldType.Date, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAClose_CB", "Closed", Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAVARPRJFEEAMT", "Variance project fee amount", Microservice.Shared.Enums.FieldType.Money, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAVARRETFEEAMT", "Variance retainer fee amount", Microservice.Shared.Enums.FieldType.Money, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAVARETNFEEAMT", "Variance retention amount", Microservice.Shared.Enums.FieldType.Money, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAVARSERVFEEAMT", "Variance service fee amount", Microservice.Shared.Enums.FieldType.Money, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAPosted_Project_Fee", "Posted project fee", Microservice.Shared.Enums.FieldType.Money, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAPosted_Retainer_Fee", "Posted retainer fee", Microservice.Shared.Enums.FieldType.Money, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAPOSTRETAMT", "Posted retention amount", Microservice.Shared.Enums.FieldType.Money, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("paChangeOrder", "PAPosted_Service_Fee", "Posted service fee amount", Microservice.Shared.Enums.FieldType.Money, false));

        return new Microservice.Shared.Response.FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Returns an empty action list rather than null, so callers can iterate it without a check.
    /// </summary>
    public static Microservice.Shared.Response.ActionMetadataResponse GetActions()
    {
        var actions = new List<Microservice.Shared.Response.ActionMetadata>();

        return new Microservice.Shared.Response.ActionMetadataResponse() { Actions = actions };
    }
}
