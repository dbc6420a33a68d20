/*
 * Describes the PA02000 project-accounting setup table to the metadata layer. It states which
 * table to read, which columns to show with what captions and types, how a numeric field number
 * maps back to a table and column, and which note-editing form belongs to it. All methods are
 * static and keep no state, so they can be called in any order. Each call builds new lists.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.ProjectAccounting;

public static class PaBillingCycle
{
    /// <summary>
    /// Turns a numeric field number into a pair of table name and column name, all pointing into
    /// PA02000. The order of the cases does not matter because each is a distinct constant. For
    /// example, 32003 yields ("PA02000", "PABilling_Frequency"). 32004, or any number not listed,
    /// has no case and returns null, so callers must check for null before reading Item1 or Item2.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        switch (fieldNumber)
        {
            case 32000: return new Tuple<string, string>("PA02000", "PABILLCYCLEID");
            case 32002: return new Tuple<string, string>("PA02000", "PAPrior_Days_Before_Bi");
            case 32001: return new Tuple<string, string>("PA02000", "PABILLCYCLEDESC");
            case 32003: return new Tuple<string, string>("PA02000", "PABilling_Frequency");
            case 32011: return new Tuple<string, string>("PA02000", "PAtotcber");
            case 32010: return new Tuple<string, string>("PA02000", "PAtotcbEL");
            case 32013: return new Tuple<string, string>("PA02000", "PAtotcbvi");
            case 32012: return new Tuple<string, string>("PA02000", "PAtotcbML");
            case 32005: return new Tuple<string, string>("PA02000", "PA_Include_Project_Fee");
            case 32009: return new Tuple<string, string>("PA02000", "PAtotcbinv");
            case 32007: return new Tuple<string, string>("PA02000", "PA_Include_Retainer_Fee");
            case 32006: return new Tuple<string, string>("PA02000", "PAtotcbfee");
            case 32008: return new Tuple<string, string>("PA02000", "PAtotcbts");
            default: return null;
        }
    }

    /// <summary>
    /// Returns a single table entry, PA02000, with no joins. Every column in GetFields names this
    /// table, apart from the calculated note.
    /// </summary>
    public static List<Microservice.Shared.Response.TableMetadata> GetTables()
    {
        var tables = new List<Microservice.Shared.Response.TableMetadata>();

        tables.Add(new Microservice.Shared.Response.TableMetadata("PA02000"));

        return tables;
    }

    public static Microservice.Shared.Response.FieldMetadataResponse GetFields()
    {
        var fields = new List<Microservice.Shared.Response.FieldMetadata>();

        // The billing cycle ID is the only field built with the overload that takes an extra
        // integer, here 1. The trailing boolean is true for the first four fields and false for
        // the rest.
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PABILLCYCLEID", "Billing cycle ID", Microservice.Shared.Enums.FieldType.Text, 1, true));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PABILLCYCLEDESC", "Description", Microservice.Shared.Enums.FieldType.Text, true));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PAPrior_Days_Before_Bi", "Days before billing", Microservice.Shared.Enums.FieldType.Integer, true) { SummaryMethod = Enum.GetName(typeof(Microservice.Shared.Enums.SummaryMethod), Microservice.Shared.Enums.SummaryMethod.None) });
        // Frequency is stored as an integer code, and these items give its captions: a stored 4
        // shows as Monthly. A code outside 1 to 7 has no caption here.
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PABilling_Frequency", "Frequency", Microservice.Shared.Enums.FieldType.List, true)
        {
            ListItems = new List<Microservice.Shared.Response.FieldListItemMetadata>()
            {
                new Microservice.Shared.Response.FieldListItemMetadata(1, "Daily"),
                new Microservice.Shared.Response.FieldListItemMetadata(2, "Weekly"),
                new Microservice.Shared.Response.FieldListItemMetadata(3, "Semimonthly"),
                new Microservice.Shared.Response.FieldListItemMetadata(4, "Monthly"),
                new Microservice.Shared.Response.FieldListItemMetadata(5, "Quarterly"),
                new Microservice.Shared.Response.FieldListItemMetadata(6, "Semiannually"),
                new Microservice.Shared.Response.FieldListItemMetadata(7, "Annually"),
            }
        });
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PA_Include_Project_Fee", "Include project fee", Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PAtotcbfee", "Include service fee", Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PA_Include_Retainer_Fee", "Include retainer fee", Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PAtotcbts", "Include timesheets", Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PAtotcbinv", "Include purchase invoice", Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PAtotcbEL", "Include equipment logs", Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PAtotcber", "Include employee expense", Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PAtotcbML", "Include miscellaneous logs", Microservice.Shared.Enums.FieldType.Boolean, false));
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "PAtotcbvi", "Include inventory", Microservice.Shared.Enums.FieldType.Boolean, false));
        // NOTEINDX is exposed as a note-type column with zero decimal places. The calculated field
        // below reads the note text through it.
        fields.Add(new Microservice.Shared.Response.FieldMetadata("PA02000", "NOTEINDX", "Note index", Microservice.Shared.Enums.FieldType.Note, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(typeof(Microservice.Shared.Enums.SummaryMethod), Microservice.Shared.Enums.SummaryMethod.None) });
        // The T-SQL takes the first SY03900 row whose NOTEINDX equals the cycle's NOTEINDX. It
        // names PA02000 directly, so it resolves only when PA02000 is in the query under that
        // name, as GetTables arranges. isnull turns a missing note into an empty string instead of
        // NULL.
        fields.Add(new Microservice.Shared.Response.FieldMetadata("", "Note", Microservice.Shared.Enums.FieldType.CalculatedField, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = PA02000.NOTEINDX),'')", ScriptLanguage = Enum.GetName(typeof(Microservice.Shared.Enums.ScriptLanguage), Microservice.Shared.Enums.ScriptLanguage.TSql) });

        var response = new Microservice.Shared.Response.FieldMetadataResponse();
        response.Fields = fields;
        return response;
    }

    /// <summary>
    /// Returns one form for editing the billing cycle note, built by ModuleHelper.GetEditNoteForm
    /// from a title and two identifiers.
    /// </summary>
    public static List<Microservice.Shared.Response.FormMetadata> GetForms()
    {
        return new List<Microservice.Shared.Response.FormMetadata>()
        {
            ModuleHelper.GetEditNoteForm("Edit project billing cycle note", "pa-billing-cycle", "pa-billing-cycle-note"),
        };
    }
}
