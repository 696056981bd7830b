using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Bratalor.Salesforce.Domain.Tests;

/// <summary>
/// Starts an empty Salesforce stand-in in-process for each test and puts records into it.
/// </summary>
public abstract class SalesforceTest : IDisposable
{
    /// <summary>
    /// Starts the stub's top-level Program in memory. xUnit builds a new test-class instance per
    /// test, so each test gets an empty store.
    /// </summary>
    private readonly WebApplicationFactory<Program> salesforce = new();

    protected SalesforceTest()
    {
        // The trailing slash keeps v58.0 in paths built from relative sobjects/... and query URIs.
        Http = salesforce.CreateDefaultClient(new Uri("http://localhost/services/data/v58.0/"));
    }

    protected HttpClient Http { get; }

    protected async Task<string> PutInAsync(string objectName, object fields)
    {
        // Default options have no naming policy, so fields are stored under the exact names given,
        // such as ChargifyCustomerId__c.
        var response = await Http.PostAsJsonAsync($"sobjects/{objectName}", fields, JsonSerializerOptions.Default);
        response.EnsureSuccessStatusCode();
        return (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("id").GetString()!;
    }

    public void Dispose() => salesforce.Dispose();
}
