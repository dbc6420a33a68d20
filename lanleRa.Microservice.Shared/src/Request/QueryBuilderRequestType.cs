/*
 * Operations a query-builder request can ask for, from viewing to publishing.
 */
namespace lanleRa.Microservice.Shared.Request;

public enum QueryBuilderRequestType
{
    View,
    ViewAll,
    Publish,
    Unpublish,
    Republish,
    PublishMany,
    UnpublishAll,
    PublishProduction,
    ViewAppFile,
    ViewErrors,
    DeploymentStatus
}
