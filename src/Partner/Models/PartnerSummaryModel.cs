/*
 * Holds a partner as listed in paged summaries. It adds contact name, subsidiary and audit fields,
 * and leaves out the payment and tax details that PartnerModel holds.
 */
namespace Bratalor.Salesforce.Domain.Partner.Models;

public class PartnerSummaryModel
{
    public string? AccountId { get; set; }
    public string? ContactName { get; set; }
    public string? CreatedById { get; set; }
    public DateTimeOffset CreatedDate { get; set; }
    public string Id { get; set; } = default!;
    public string? LastModifiedById { get; set; }
    public DateTimeOffset LastModifiedDate { get; set; }
    public string? Name { get; set; }
    public string? OwnerId { get; set; }
    public string? Subsidiary { get; set; }
}
