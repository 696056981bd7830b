/*
 * Pairs a partner's account id with that account's customer id.
 */
namespace Bratalor.Salesforce.Domain.Partner.Models;

public class PartnerAccountSummaryModel
{
    public string PartnerAccountId { get; set; } = default!;
    public string? ChargifyCustomerId { get; set; }
}
