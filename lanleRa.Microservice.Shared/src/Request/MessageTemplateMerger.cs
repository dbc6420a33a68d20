/*
 * Fills "{key}" tokens in a send-message request's subject, body message and block texts with
 * values from the first record in its Data list, matching keys without regard to case. The request
 * is changed in place and returned. Tokens with no matching key stay as written.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace lanleRa.Microservice.Shared.Request;

public static class MessageTemplateMerger
{
    /// <summary>
    /// Matches a brace pair with no braces inside and captures the inner text, so "{a{b}}" yields
    /// only the token "{b}".
    /// </summary>
    private static readonly Regex TokenPattern = new Regex("\\{([^{}]+)\\}", RegexOptions.Compiled);

    /// <summary>
    /// Substitutes "{key}" tokens with the first data record's values, in subject and body.
    /// </summary>
    public static SendMessageRequest Merge(SendMessageRequest request)
    {
        if (request == null)
        {
            return null;
        }

        var values = BuildValueLookup(request.Data);
        // With no records, or an empty first record, there is nothing to substitute, so the
        // request comes back untouched.
        if (values.Count == 0)
        {
            return request;
        }

        request.Subject = Substitute(request.Subject, values);

        if (request.Body != null)
        {
            request.Body.Message = Substitute(request.Body.Message, values);

            if (request.Body.Blocks != null)
            {
                foreach (var block in request.Body.Blocks)
                {
                    block.Text = Substitute(block.Text, values);
                }
            }
        }

        return request;
    }

    private static Dictionary<string, string> BuildValueLookup(List<Dictionary<string, object>> data)
    {
        // Keys that differ only in case collapse into one entry, and the one enumerated later
        // wins.
        var lookup = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        var firstRecord = data != null ? data.FirstOrDefault() : null;
        if (firstRecord == null)
        {
            return lookup;
        }

        foreach (var entry in firstRecord)
        {
            // A null value becomes an empty string, so its token is removed rather than kept.
            lookup[entry.Key] = entry.Value?.ToString() ?? "";
        }

        return lookup;
    }

    private static string Substitute(string text, Dictionary<string, string> values)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }

        return TokenPattern.Replace(text, match =>
        {
            // The key is trimmed, so "{ Name }" matches "Name", and lookup ignores case, so
            // "{name}" matches too.
            var key = match.Groups[1].Value.Trim();
            return values.TryGetValue(key, out var value) ? value : match.Value;
        });
    }
}
