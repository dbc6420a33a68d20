/*
 * Outcome of a tracking lookup: found, not found, or error.
 */
namespace lanleRa.Microservice.Shared.Response;

public enum TrackingStatus
{
    Found,
    NotFound,
    Error
}
