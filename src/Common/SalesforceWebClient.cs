using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;
using ZettaVision.CloudCore.Domain;
using ZettaVision.CloudCore.Domain.Models;

namespace Bratalor.Salesforce.Domain.Common;

/// <summary>
/// Calls of the Salesforce REST API that the clients share; the caller's HttpClient holds the base address
/// with the API version, and any sign-in header.
/// </summary>
public abstract class SalesforceWebClient
{
    protected static readonly JsonSerializerOptions JsonOptions = new()
    {
        PropertyNamingPolicy = new SalesforceNamingPolicy(),
    };

    private readonly HttpClient httpClient;

    protected SalesforceWebClient(HttpClient httpClient)
    {
        this.httpClient = httpClient;
    }

    /// <summary>
    /// Throws ValidationException where the query breaks its attributes.
    /// </summary>
    protected static void Validate(object query) => Validator.ValidateObject(query, new ValidationContext(query), true);

    /// <summary>
    /// Quotes a value for SOQL, escaping \ and ' with a backslash.
    /// </summary>
    protected static string Quote(string value) => "'" + value.Replace(@"\", @"\\").Replace("'", @"\'") + "'";

    /// <summary>
    /// Writes a datetime as an unquoted SOQL literal in UTC.
    /// </summary>
    protected static string DateTimeLiteral(DateTime value) =>
        value.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

    /// <summary>
    /// The SELECT list of a model's properties.
    /// </summary>
    protected static string FieldsOf<T>() =>
        string.Join(", ", typeof(T).GetProperties().Select(p => JsonOptions.PropertyNamingPolicy!.ConvertName(p.Name)));

    protected async Task<T> GetAsync<T>(string objectName, string id, CancellationToken cancellationToken)
    {
        var response = await httpClient.GetAsync($"sobjects/{objectName}/{id}", cancellationToken);
        response.EnsureSuccessStatusCode();
        return (await response.Content.ReadFromJsonAsync<T>(JsonOptions, cancellationToken))!;
    }

    /// <summary>
    /// Runs SELECT {fields} FROM {objectName}, with the conditions that are not null joined by AND, ordered
    /// by Id, one page where pageParameters is set.
    /// </summary>
    protected async Task<PagedResult<T>> QueryAsync<T>(string fields, string objectName, IEnumerable<string?> conditions,
        PageParametersModel? pageParameters, CancellationToken cancellationToken)
    {
        var where = string.Join(" AND ", conditions.OfType<string>());
        var soql = $"SELECT {fields} FROM {objectName}" + (where == "" ? "" : $" WHERE {where}") + " ORDER BY Id";
        if (pageParameters is not null)
            soql += $" LIMIT {pageParameters.PageSize} OFFSET {(pageParameters.PageNumber - 1) * pageParameters.PageSize}";
        var response = await httpClient.GetAsync("query?q=" + Uri.EscapeDataString(soql), cancellationToken);
        response.EnsureSuccessStatusCode();
        var result = await response.Content.ReadFromJsonAsync<JsonElement>(cancellationToken);
        return new PagedResult<T> { Items = result.GetProperty("records").Deserialize<List<T>>(JsonOptions)! };
    }

    protected async Task<string> CreateAsync<T>(string objectName, T request, CancellationToken cancellationToken)
    {
        var response = await httpClient.PostAsJsonAsync($"sobjects/{objectName}", request, JsonOptions, cancellationToken);
        response.EnsureSuccessStatusCode();
        var result = await response.Content.ReadFromJsonAsync<JsonElement>(cancellationToken);
        return result.GetProperty("id").GetString()!;
    }

    protected async Task UpdateAsync<T>(string objectName, string? id, T request, CancellationToken cancellationToken)
    {
        var response = await httpClient.PatchAsJsonAsync($"sobjects/{objectName}/{id}", request,
            JsonOptions, cancellationToken);
        response.EnsureSuccessStatusCode();
    }

    protected async Task DeleteAsync(string objectName, string? id, CancellationToken cancellationToken)
    {
        var response = await httpClient.DeleteAsync($"sobjects/{objectName}/{id}", cancellationToken);
        response.EnsureSuccessStatusCode();
    }
}
