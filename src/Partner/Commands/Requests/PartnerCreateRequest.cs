/*
 * Carries the fields for creating a partner: the same payment and tax fields as the change
 * request, plus account id, name and owner id. All of them are nullable.
 */
using ZettaVision.CloudCore.Domain.Requests;

namespace Bratalor.Salesforce.Domain.Partner.Commands.Requests;

public class PartnerCreateRequest : IPartnerRequest, IAggregateRequest
{
    public string? AccountId { get; set; }
    public string? AchAccountNumber { get; set; }
    public string? AchBankName { get; set; }
    public string? AchRoutingNumber { get; set; }
    public string? Name { get; set; }
    public string? OwnerId { get; set; }
    public string? PaymentEmail { get; set; }
    public string? PaymentMethod { get; set; }
    public string? TaxIdNumber { get; set; }
}
