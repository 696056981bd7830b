using ZettaVision.CloudCore.Domain.Requests;

namespace Bratalor.Salesforce.Domain.Account.Commands.Requests;

/// <summary>
/// Marks a request that an account command may carry.
/// </summary>
public interface IAccountRequest : IAggregateRequest
{
}
