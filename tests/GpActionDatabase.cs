using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using Newtonsoft.Json.Linq;

namespace Backend.Tests;

/// <summary>
/// The GP tables the action jobs read in company TWO: customers with and without a note (RM00101,
/// SY03900), items and their list prices for the item price script (IV00101, IV00105), asset books
/// for the key lookup (FA00100, FA40200, FA00200) and account numbers (GL00105, one of them
/// ambiguous). The eConnect procedures are left to the stand-in, which records each call as a row of
/// a table named after the procedure, except taSopLineIvcInsert and taDeleteCustomerRcd, which are
/// created here and refuse the item or customer "BAD" through oErrString.
/// </summary>
public class GpActionDatabase : GpDatabase
{
    public GpActionDatabase()
    {
        Run("TWO", """
            CREATE TABLE RM00101 (CUSTNMBR char(15), CUSTNAME char(65), NOTEINDX numeric(19,5));
            INSERT INTO RM00101 VALUES ('AARONFIT0001', 'Aaron Fitz Electrical', NULL), ('ADAMPARK0001', 'Adam Park Resort', 5);
            CREATE TABLE SY03900 (NOTEINDX numeric(19,5), DATE1 datetime, TIME1 datetime, TXTFIELD text);
            INSERT INTO SY03900 VALUES (5, '2020-01-01', '1900-01-01 10:00:00', 'Old note');
            CREATE TABLE IV00101 (ITEMNMBR char(31), ITEMDESC char(101), PRICMTHD smallint, CURRCOST numeric(19,5), STNDCOST numeric(19,5));
            INSERT INTO IV00101 VALUES ('ITEM-A', 'Item A', 1, 10, 12), ('ITEM-C', 'Item C', 3, 100, 90);
            CREATE TABLE IV00105 (ITEMNMBR char(31), CURNCYID char(15), LISTPRCE numeric(19,5));
            INSERT INTO IV00105 VALUES ('ITEM-A', 'Z-US$', 50), ('ITEM-C', 'Z-US$', 200);
            CREATE TABLE FA00100 (ASSETINDEX int, ASSETID char(15), ASSETIDSUF smallint, ASSETDESC char(41));
            INSERT INTO FA00100 VALUES (1, 'TRUCK', 1, 'Truck one'), (2, 'TRUCK', 2, 'Truck two');
            CREATE TABLE FA40200 (BOOKINDX int, BOOKID char(15));
            INSERT INTO FA40200 VALUES (1, 'CORP'), (2, 'TAX');
            CREATE TABLE FA00200 (ASSETINDEX int, BOOKINDX int, COSTBASIS numeric(19,5));
            INSERT INTO FA00200 VALUES (1, 1, 100), (1, 2, 100), (2, 1, 200), (2, 2, 200);
            CREATE TABLE GL00105 (ACTINDX int, ACTNUMST char(129));
            INSERT INTO GL00105 VALUES (33, '000-1100-00'), (34, '000-1200-00'), (35, '000-1200-00');
            CREATE TABLE SopLines (SOPTYPE smallint, SOPNUMBE char(21), ITEMNMBR char(31), LNITMSEQ int);
            """);
        Run("TWO", """
            CREATE PROCEDURE taSopLineIvcInsert @SOPTYPE smallint = 0, @SOPNUMBE char(21) = '', @ITEMNMBR char(31) = '', @QUANTITY numeric(19,5) = 0,
                @LNITMSEQ int = 0, @oErrString varchar(255) = '' OUTPUT, @O_iErrorState int = 0 OUTPUT
            AS
            BEGIN
                IF @ITEMNMBR = 'BAD' SET @oErrString = 'Item number does not exist'
                ELSE INSERT INTO SopLines VALUES (@SOPTYPE, @SOPNUMBE, @ITEMNMBR, @LNITMSEQ)
            END
            """);
        Run("TWO", """
            CREATE PROCEDURE taDeleteCustomerRcd @CUSTNMBR char(15) = '', @oErrString varchar(255) = '' OUTPUT, @O_iErrorState int = 0 OUTPUT
            AS
            BEGIN
                IF @CUSTNMBR = 'BAD' SET @oErrString = 'Customer does not exist'
            END
            """);
    }

    /// <summary>Runs the action with the data (JSON) as a host sends it for company TWO.</summary>
    public Task<ActionResponse> Action(string action, string data) =>
        Connector.Action(new ActionRequest { Action = action, Company = "TWO", Data = JObject.Parse(data), Service = Service, Credentials = Credentials });

    /// <summary>Asks for metadata of the type about the entity and action in company TWO.</summary>
    public async Task<T> Metadata<T>(lanleRa.Microservice.Shared.Enums.MetadataType type, string entity, string action = null) =>
        (T)await Connector.Metadata(new MetadataRequest { Type = type, Entity = entity, Action = action, Company = "TWO", Service = Service, Credentials = Credentials });

    /// <summary>The rows of the query in TWO, each as its columns joined by "|" (nulls empty, text trimmed).</summary>
    public List<string> Rows(string sql)
    {
        using var connection = new Microsoft.Data.SqlClient.SqlConnection($"Server=localhost,{Service["Port"]};Database=TWO;User ID=sa;Password=Secret;TrustServerCertificate=True");
        connection.Open();
        using var reader = new Microsoft.Data.SqlClient.SqlCommand(sql, connection).ExecuteReader();
        var rows = new List<string>();
        while (reader.Read())
        {
            rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture).Trim())));
        }
        return rows;
    }
}
