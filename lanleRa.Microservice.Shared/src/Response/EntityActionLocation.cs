/*
 * Places where an entity action can appear, or Hidden.
 */
namespace lanleRa.Microservice.Shared.Response;

public enum EntityActionLocation {
	Hidden,
	Toolbar,
	Sidebar,
	Record
}
