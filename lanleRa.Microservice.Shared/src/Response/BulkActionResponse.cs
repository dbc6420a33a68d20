/*
 * Two summaries of a bulk operation: one holds plain success and error counts, and the other holds
 * a list of success strings and per-record error entries.
 */
namespace lanleRa.Microservice.Shared.Response;

public class BulkActionCustomResponse
{
    public BulkActionCustomResponse() { }

    public BulkActionCustomResponse(int successes, int errors)
    {
        Successes = successes;
        Errors = errors;
    }

    public int Successes { get; set; }

    public int Errors { get; set; }

    /// <summary>
    /// Processed is computed, not stored: 8 successes and 2 errors give Processed 10.
    /// </summary>
    public int Processed
    {
        get
        {
            return Successes + Errors;
        }
    }
}

public class BulkActionResponse
{
    public string Status { get; set; } = "ok";

    public List<string> Successes { get; set; }

    public List<ActionErrorResponse> Errors { get; set; }

    /// <summary>
    /// Returns 0 instead of throwing when the list is null; Status is not derived from these
    /// counts.
    /// </summary>
    public int SuccessCount
    {
        get
        {
            return Successes?.Count ?? 0;
        }
    }

    public int ErrorCount
    {
        get
        {
            return Errors?.Count ?? 0;
        }
    }
}
