namespace lanleRa.DynamicsGp.Shared.Models;

/// <summary>
/// A parameter of an ActionDefinition; named by an alias only.
/// </summary>
public class ActionDefinitionParameter
{
}
