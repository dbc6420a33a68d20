namespace lanleRa.ConnectorLib;

/// <summary>
/// A failure a connector reports to its caller; Error names the kind (for example
/// "Unauthorized"), Message says what went wrong.
/// </summary>
public class ConnectorException : Exception
{
    public ConnectorException(string message) : base(message)
    {
    }

    public ConnectorException(string error, string message) : base(message)
    {
        Error = error;
    }

    public string? Error { get; }
}
