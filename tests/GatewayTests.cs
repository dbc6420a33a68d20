using System.Net.Http.Json;

namespace Backend.Tests;

public class GatewayTests : IClassFixture<GatewayFactory>
{
    private readonly GatewayFactory _factory;

    public GatewayTests(GatewayFactory factory)
    {
        _factory = factory;
    }

    [Fact]
    public async Task AnyOtherPathAnswersTheStatusLineWithoutSignIn()
    {
        var text = await _factory.CreateClient().GetStringAsync("/");

        Assert.StartsWith("Your SQL Server gateway (v", text);
        Assert.EndsWith(") is up and running", text);
    }

    [Fact]
    public async Task ScriptReturnsTheSelectThatQueryRuns()
    {
        var response = await _factory.CreateSignedInClient().PostAsJsonAsync("/api/Script", new
        {
            entity = "Customer",
            query = new
            {
                fields = new[] { new { name = "CustomerId" }, new { name = "Name" } },
                restrictions = new[] { new { field = new { name = "Country" }, type = "Equals", value = new { type = "Constant", constantValue = "DK" } } },
                sorting = new[] { new { field = new { name = "Name" }, direction = "Descending" } }
            }
        });

        Assert.Equal("SELECT [CustomerId],[Name] FROM [dbo].[Customer] WHERE [Country] = 'DK' ORDER BY [Name] DESC", await response.Content.ReadAsStringAsync());
    }
}
