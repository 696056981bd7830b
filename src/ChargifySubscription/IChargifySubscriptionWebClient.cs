/*
 * Declares one async operation that returns a subscription model for the id given in the query.
 */
using Bratalor.Salesforce.Domain.ChargifySubscription.Models;
using Bratalor.Salesforce.Domain.ChargifySubscription.Queries;

namespace Bratalor.Salesforce.Domain.ChargifySubscription;

public interface IChargifySubscriptionWebClient
{
    Task<ChargifySubscriptionModel> HandleAsync(ChargifySubscriptionGetById query, CancellationToken cancellationToken = default);
}
