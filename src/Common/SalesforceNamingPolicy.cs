using System.Text.Json;

namespace Bratalor.Salesforce.Domain.Common;

/// <summary>
/// Keeps the names of Salesforce's standard fields and appends __c to the others.
/// </summary>
public class SalesforceNamingPolicy : JsonNamingPolicy
{
    private static readonly HashSet<string> StandardFields =
    [
        "Id", "Name", "OwnerId", "Phone", "CurrencyIsoCode", "CreatedById", "CreatedDate", "LastModifiedById",
        "LastModifiedDate",
    ];

    public override string ConvertName(string name) => StandardFields.Contains(name) ? name : name + "__c";
}
