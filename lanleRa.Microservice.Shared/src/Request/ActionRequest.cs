/*
 * A request to run one action against a company and record. Identity, connector, service and
 * credential fields come from BaseRequest.
 */
namespace lanleRa.Microservice.Shared.Request;

using Newtonsoft.Json.Linq;

public class ActionRequest : BaseRequest
{
    public ActionRequest()
    {
    }

    /// <summary>
    /// actionData is dereferenced directly, so it must not be null. Its RecordId and Data are
    /// copied onto this request, and Fields and ChildCompany stay null.
    /// </summary>
    public ActionRequest(string action, string company, ActionData actionData, Dictionary<string, string> service, Dictionary<string, string> credentials)
    {
        Action = action;
        Company = company;
        RecordId = actionData.RecordId;
        Data = actionData.Data;
        Service = service;
        Credentials = credentials;
    }

    public List<ActionField>? Fields { get; set; }

    public string? Action { get; set; }

    public string? Company { get; set; }

    public string? ChildCompany { get; set; }

    public string? RecordId { get; set; }

    public JObject? Data { get; set; }
}
