using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;

namespace RenneVik.HardCost.Tests;

/// <summary>
/// The back end on a test server, on a database of its own made anew for each run.
/// </summary>
public sealed class HardCostFactory : WebApplicationFactory<Program>
{
    /// <summary>
    /// The local PostgreSQL server; the hardcost_test database is dropped at start.
    /// </summary>
    public const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=hardcost_test;Username=postgres;Password=postgres";

    /// <summary>
    /// Web defaults read and write camelCase names. IncludeFields lets types with public fields
    /// take part.
    /// </summary>
    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web) { IncludeFields = true };

    public HardCostFactory()
    {
        // The drop runs from the postgres database, because a database cannot be dropped from a
        // connection to itself. FORCE ends any sessions still open on it.
        using (var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(ConnectionString) { Database = "postgres" }.ConnectionString))
        {
            connection.Open();
            using var drop = new NpgsqlCommand("DROP DATABASE IF EXISTS hardcost_test WITH (FORCE)", connection);
            drop.ExecuteNonQuery();
        }

        // Must be set before the host is built. The double underscore maps to
        // ConnectionStrings:HardCost in configuration.
        Environment.SetEnvironmentVariable("ConnectionStrings__HardCost", ConnectionString);
    }

    /// <summary>
    /// A client whose requests carry the sign-in headers of the given project.
    /// </summary>
    public HttpClient Client(long projectId, long userId = 7, long ownerId = 3)
    {
        // A new client per call, so headers of one project never leak into another's requests.
        var client = CreateClient();
        client.DefaultRequestHeaders.Add("X-User-Id", userId.ToString());
        client.DefaultRequestHeaders.Add("X-Owner-Id", ownerId.ToString());
        client.DefaultRequestHeaders.Add("X-Project-Id", projectId.ToString());
        return client;
    }

    /// <summary>
    /// Runs a query on the back end's own database context.
    /// </summary>
    public async Task<T> QueryAsync<T>(Func<HardCostDbContext, Task<T>> query)
    {
        // A scope per query gives a fresh context, disposed afterwards, apart from those of
        // requests.
        await using var scope = Services.CreateAsyncScope();
        return await query(scope.ServiceProvider.GetRequiredService<HardCostDbContext>());
    }
}

/// <summary>
/// Classes in this collection share one factory and never run in parallel with each other.
/// </summary>
[CollectionDefinition(nameof(HardCostFactory))]
public sealed class HardCostCollection : ICollectionFixture<HardCostFactory>;

public static class HttpClientExtensions
{
    /// <summary>
    /// POSTs the body as JSON to api/hardcost/{route}, asserts success and reads the answer.
    /// </summary>
    public static async Task<T> PostAsync<T>(this HttpClient client, string route, object? body)
    {
        // A null body is sent as JSON null.
        var response = await client.PostAsJsonAsync($"api/hardcost/{route}", body, HardCostFactory.Json);
        // On failure the message names the route, status and body.
        Assert.True(response.IsSuccessStatusCode, $"{route}: {(int)response.StatusCode} {await response.Content.ReadAsStringAsync()}");
        // A null answer is passed on as is. Get of a deleted record relies on that.
        return (await response.Content.ReadFromJsonAsync<T>(HardCostFactory.Json))!;
    }
}
