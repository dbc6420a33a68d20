/*
 * Carries script text together with an entity and a company.
 */
namespace lanleRa.Microservice.Shared.Request
{
    public class ValidateCalculationRequest : BaseRequest
    {
        public string Entity { get; set; }

        public string Company { get; set; }

        public string Script { get; set; }
    }
}
