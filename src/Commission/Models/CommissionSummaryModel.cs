/*
 * Holds a commission as listed in paged summaries. It has the same properties as CommissionModel,
 * except that Id is non-nullable and initialized with default! to satisfy nullable analysis.
 */
namespace Bratalor.Salesforce.Domain.Commission.Models;

public class CommissionSummaryModel
{
    public bool Approved { get; set; }
    public DateTimeOffset? ApprovedDate { get; set; }
    public decimal? Amount { get; set; }
    public string? Status { get; set; }
    public DateTimeOffset CreatedDate { get; set; }
    public string? CurrencyIsoCode { get; set; }
    public DateTimeOffset? DatePaid { get; set; }
    public string Id { get; set; } = default!;
    public string? ProductName { get; set; }
    public string? ReferralId { get; set; }
    public string? ReferralName { get; set; }
    public string? ReferredById { get; set; }
}
