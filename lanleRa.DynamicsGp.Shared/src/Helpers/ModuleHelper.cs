/*
 * Static helpers that build entity names, display names, SQL text and form metadata for modules.
 * Entity strings are split on hyphens into a prefix and an optional suffix. Note support pairs two
 * pieces: a T-SQL batch that finds or creates a row in SY03900 and links it to a record, and an
 * edit form whose single Note field supplies the @Note value. Product and series numbers map to
 * fixed names, with a caller-supplied fallback.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers;

public static class ModuleHelper
{
    /// <summary>
    /// Returns the text before the first hyphen, or the whole string when there is no hyphen;
    /// "customer-notes" gives "customer".
    /// </summary>
    public static string GetEntityPrefix(string entity) => entity.Split("-")[0];

    /// <summary>
    /// Returns only the segment after the first hyphen, so "a-b-c" gives "b"; input with no hyphen
    /// gives an empty string.
    /// </summary>
    public static string GetEntitySuffix(string entity)
    {
        var entityParts = entity.Split("-");
        if (entityParts.Length > 1)
            return entityParts[1];

        return "";
    }

    public static string GetNoteActionScript(string table, List<string> keyFields, string noteIndexField)
    {
        var whereParts = keyFields.Select(keyField => $"[{keyField}] = @{keyField}").ToList();

        var sql = new System.Text.StringBuilder();
        sql.AppendLine("begin");
        sql.AppendLine($"declare @NoteIndex numeric(19,5);");
        sql.Append($"select @NoteIndex = {noteIndexField} from {table} where ");
        sql.AppendLine(string.Join(" and ", whereParts));
        // A null index means the record has no note yet: a new index is allocated, the note row is
        // inserted, and the index is written back to the record.
        sql.AppendLine("if @NoteIndex is null");
        sql.AppendLine("begin");
        // max(NOTEINDX) yields null when SY03900 is empty, so isnull starts the first index
        // at 1.
        sql.AppendLine($"select @NoteIndex = isnull(max(NOTEINDX), 0) + 1 from SY03900");
        sql.AppendLine("insert into SY03900 (NOTEINDX, DATE1, TIME1, TXTFIELD) values (@NoteIndex, convert(date, getdate()), convert(time(0), getdate()), @Note)");
        sql.Append($"update {table} set {noteIndexField} = @NoteIndex where ");
        sql.AppendLine(string.Join(" and ", whereParts));
        sql.AppendLine("end");
        // With an existing index, the note row is updated, or re-inserted under that same index if
        // it is missing.
        sql.AppendLine("else");
        sql.AppendLine("begin");
        sql.AppendLine("if (select count(*) from SY03900 where NOTEINDX = @NoteIndex) > 0");
        sql.AppendLine("begin");
        sql.AppendLine("update SY03900 set TXTFIELD = @Note where NOTEINDX = @NoteIndex");
        sql.AppendLine("end");
        sql.AppendLine("else");
        sql.AppendLine("begin");
        sql.AppendLine("insert into SY03900 (NOTEINDX, DATE1, TIME1, TXTFIELD) values (@NoteIndex, convert(date, getdate()), convert(time(0), getdate()), @Note)");
        sql.AppendLine("end");
        sql.AppendLine("end");
        sql.Append("end");

        return sql.ToString();
    }

    /// <summary>
    /// Any id not listed returns defaultName unchanged.
    /// </summary>
    public static string GetProductName(int productId, string defaultName) => productId switch
    {
        258 => "Project accounting",
        3180 => "Analytical accounting",
        346 => "Manufacturing",
        414 => "Human resources",
        309 => "Fixed assets",
        949 => "Field service",
        1157 => "Collections management",
        _ => defaultName
    };

    public static string GetSeriesName(int seriesNumber, string defaultName) => seriesNumber switch
    {
        1 => "Financial",
        2 => "Sales",
        3 => "Purchasing",
        4 => "Inventory",
        5 => "Payroll",
        9 => "Company",
        _ => defaultName
    };

    public static TableMetadata GetEmailTableMetadata(string type, string alias, string joinToTable, string masterId, string? addressCode = null)
    {
        // Single quotes are doubled so the value stays inside the SQL string literal; a null type
        // interpolates as empty, giving Master_Type = ''.
        var safeType = type?.Replace("'", "''");
        // A blank address code joins on Master_ID alone; otherwise ADRSCODE is added as a second
        // join key. Left joins, so a record with no email row still appears.
        if (string.IsNullOrWhiteSpace(addressCode))
            return new TableMetadata($"select * from SY01200 with (NOLOCK) where Master_Type = '{safeType}'", 
                alias, joinToTable, JoinMethod.Left, "Master_ID", masterId);
        else
            return new TableMetadata($"select * from SY01200 with (NOLOCK) where Master_Type = '{safeType}'", 
                alias, joinToTable, JoinMethod.Left, "Master_ID", masterId, "ADRSCODE", addressCode);
    }

    /// <summary>
    /// The form has one field, Note, and passes its value to the given entity as a parameter named
    /// Note.
    /// </summary>
    public static FormMetadata GetEditNoteForm(string name, string entity, string action) => new FormMetadata
    {
        Name = name,
        Action = action,
        Fields = new()
        {
            new FormFieldMetadata
            {
                Label = "Note",
                Field = "Note"
            }
        },
        Entities = new()
        {
            new FormEntityMetadata
            {
                Entity = entity,
                Parameters = new()
                {
                    new FormEntityParameter("Note", "Note")
                }
            }
        }
    };
}
