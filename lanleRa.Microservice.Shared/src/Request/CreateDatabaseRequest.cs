/*
 * Request with no members beyond those it inherits from BaseRequest.
 */
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Microservice.Shared.Request;

public class CreateDatabaseRequest : BaseRequest
{
}
