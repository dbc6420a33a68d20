// Some files of this part use 002's request, response, query and enum types without a using of
// their own; these usings hold for this project only.
global using lanleRa.Microservice.Shared.Enums;
global using lanleRa.Microservice.Shared.Query;
global using lanleRa.Microservice.Shared.Request;
global using lanleRa.Microservice.Shared.Response;
