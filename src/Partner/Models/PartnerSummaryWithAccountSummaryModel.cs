/*
 * Pairs a partner id and its sync flag with that partner's account summary.
 */
namespace Bratalor.Salesforce.Domain.Partner.Models;

public class PartnerSummaryWithAccountSummaryModel
{
    public string? Id { get; set; }
    public bool SyncedToChargify { get; set; }
    public PartnerAccountSummaryModel AccountSummary { get; set; } = default!;
}
