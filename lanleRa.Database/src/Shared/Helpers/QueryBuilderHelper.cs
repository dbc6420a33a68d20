/*
 * Turns a query-builder table description into SQL text. Clauses are written in a fixed order
 * through QueryBuilderSqlWriter, using the dialect syntax of the request's service.
 */
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Sql;
using lanleRa.ConnectorLib.Sql.Syntax;
using lanleRa.Microservice.Shared.QueryBuilder;
using lanleRa.Microservice.Shared.Request;

namespace lanleRa.Database.Shared.Helpers;

public static class QueryBuilderHelper
{
    public static string GenerateQuery(QueryBuilderRequest request, string directory)
    {
        // The Connector is built here only for its Syntax property, which selects the SQL dialect.
        var connector = new Connector(request.Service, request.Credentials, directory, null);
        return GenerateQuery(request.Query.Table, connector.Syntax);
    }

    public static string GenerateQuery(QueryBuilderTable table, DatabaseSyntax syntax)
    {
        var writer = new QueryBuilderSqlWriter(syntax);
        writer.Select();
        writer.NewLine();
        // Fields sit one indent level under SELECT, and popping the indent before FROM keeps each
        // clause keyword at the outer level.
        writer.PushIndent();
        writer.SelectFields(table);
        writer.PopIndent();
        writer.From();
        writer.NewLine();
        writer.PushIndent();
        writer.Tabs();
        writer.TableWithAlias(table);
        writer.Joins(table);
        writer.PopIndent();
        writer.NewLine();
        writer.Where(table);
        writer.NewLine();
        writer.OrderBy(table);
        return writer.GetQuery();
    }
}
