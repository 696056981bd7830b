/*
 * Carries the payment and tax details that a partner change command sets: ACH bank account fields,
 * payment email and method, and tax id.
 */
using ZettaVision.CloudCore.Domain.Requests;

namespace Bratalor.Salesforce.Domain.Partner.Commands.Requests;

public class PartnerChangeRequest : IPartnerRequest, IAggregateRequest
{
    public string? AchAccountNumber { get; set; }
    public string? AchBankName { get; set; }
    public string? AchRoutingNumber { get; set; }
    public string? PaymentEmail { get; set; }
    public string? PaymentMethod { get; set; }
    public string? TaxIdNumber { get; set; }
}
