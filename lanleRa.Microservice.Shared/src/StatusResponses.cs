/*
 * Lowercase status strings kept as constants for ok/error and valid/invalid results.
 */
namespace lanleRa.Microservice.Shared;

public static class StatusResponses
{
    public const string StatusOk = "ok";
    public const string StatusError = "error";
    public const string StatusValid = "valid";
    public const string StatusInvalid = "invalid";
}
