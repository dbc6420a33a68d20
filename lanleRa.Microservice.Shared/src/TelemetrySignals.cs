/*
 * Lowercase names of three telemetry signal kinds, as string constants.
 */
namespace lanleRa.Microservice.Shared;

public static class TelemetrySignals
{
    public const string Traces = "traces";
    public const string Logs = "logs";
    public const string Metrics = "metrics";
}
