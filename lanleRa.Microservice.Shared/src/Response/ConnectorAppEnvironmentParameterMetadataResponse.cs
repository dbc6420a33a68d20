/*
 * Names one parameter of an environment together with its path. There is no parameterless
 * constructor, so every instance is created with all three values; the response list stays null
 * until it is set.
 */
namespace lanleRa.Microservice.Shared.Response;

public class ConnectorAppEnvironmentParameterMetadata
{

    public ConnectorAppEnvironmentParameterMetadata(string environment, string name, string path)
    {
        Environment = environment;
        Name = name;
        Path = path;
    }

    public string Environment { get;set;}
    public string Name { get;set;}
    public string Path { get;set;}
}

public class ConnectorAppEnvironmentParameterMetadataResponse : BaseResponse
{
    public List<ConnectorAppEnvironmentParameterMetadata> Parameters { get; set; }
}
