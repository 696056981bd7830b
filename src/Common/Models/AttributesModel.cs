namespace Bratalor.Salesforce.Domain.Common.Models;

/// <summary>
/// Record type and location metadata, with any extra properties kept in a dictionary.
/// </summary>
public class AttributesModel
{
    public string? Type { get; set; } = default!;
    public string? Url { get; set; } = default!;
    public IDictionary<string, object?>? AdditionalProperties { get; set; }
}
