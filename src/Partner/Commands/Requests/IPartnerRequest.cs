using ZettaVision.CloudCore.Domain.Requests;

namespace Bratalor.Salesforce.Domain.Partner.Commands.Requests;

/// <summary>
/// Marks a request that a partner command may carry.
/// </summary>
public interface IPartnerRequest : IAggregateRequest
{
}
