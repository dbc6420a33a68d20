namespace Backend.Tests;

/// <summary>
/// The gateway started in-process against an in-process SQL Server stand-in that holds a small
/// database GPDB: two tables, a view and some rows, created through SqlClient.
/// </summary>
public sealed class GatewayDatabase : StandInDatabase
{
    public GatewayDatabase()
    {
        Run("GPDB", """
            CREATE TABLE Customer (CustomerId char(15) NOT NULL, Name varchar(65), Country char(2), Balance numeric(19,5), Created datetime);
            CREATE TABLE Orders (OrderId int NOT NULL, CustomerId char(15), Amount numeric(19,5));
            CREATE VIEW CustomerOrders AS SELECT c.CustomerId, c.Name, o.Amount FROM Customer c INNER JOIN Orders o ON o.CustomerId = c.CustomerId;
            INSERT INTO Customer VALUES ('AARON', 'Aaron Fitz', 'DK', 1200.5, '2024-01-15'), ('BLUE', 'Blue Yonder', 'DK', 50, '2024-03-01'),
                ('CONTOSO', 'Contoso 50% Ltd', 'US', 310.25, '2023-11-30'), ('ZED', 'Zed Co', 'DK', 0, '2024-06-01');
            INSERT INTO Orders VALUES (1, 'AARON', 100), (2, 'AARON', 250.75), (3, 'BLUE', 20);
            """);
    }

    /// <summary>A gateway whose Connection settings point at the stand-in, with extra settings.</summary>
    public GatewayFactory Gateway(params (string Key, string Value)[] settings)
    {
        var gateway = new GatewayFactory();
        gateway.Settings["Connection:Server"] = $"localhost,{Port}";
        foreach (var (key, value) in settings)
        {
            gateway.Settings[key] = value;
        }
        return gateway;
    }
}
