/*
 * Team entry with an id and a display name.
 */
namespace lanleRa.Microservice.Shared.Response
{
    public class TeamMetadata
    {
        public string TeamId { get; set; }
        public string Name { get; set; }
    }
}
