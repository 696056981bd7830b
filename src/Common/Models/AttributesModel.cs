/*
 * Holds a type, a url and an optional dictionary of extra named values.
 */
namespace Bratalor.Salesforce.Domain.Common.Models;

public class AttributesModel
{
    public string? Type { get; set; }
    public string? Url { get; set; }
    public IDictionary<string, object?>? AdditionalProperties { get; set; }
}
