/*
 * Holds a partner's full details: its account and owner, the payment and tax fields that the
 * create request carries, and the SyncedToChargify flag set by its own command.
 */
namespace Bratalor.Salesforce.Domain.Partner.Models;

public class PartnerModel
{
    public string Id { get; set; } = default!;
    public string? AccountId { get; set; }
    public string? AchAccountNumber { get; set; }
    public string? AchBankName { get; set; }
    public string? AchRoutingNumber { get; set; }
    public string? Name { get; set; }
    public string? OwnerId { get; set; }
    public string? PaymentEmail { get; set; }
    public string? PaymentMethod { get; set; }
    public string? TaxIdNumber { get; set; }
    public bool SyncedToChargify { get; set; }
}
