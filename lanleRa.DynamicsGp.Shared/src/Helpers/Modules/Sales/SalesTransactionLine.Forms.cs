using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;

/// <summary>
/// GP Sales Transaction Line helper.
/// </summary>
public static partial class SalesTransactionLine
{
    public static List<FormMetadata> GetForms()
    {
        // The list is empty, so this module offers no forms; callers must cope with an empty
        // result.
        return new List<FormMetadata>();
    }
}
