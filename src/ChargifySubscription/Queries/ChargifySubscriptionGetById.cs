/*
 * Carries the non-nullable id of the subscription that the lookup fetches.
 */
namespace Bratalor.Salesforce.Domain.ChargifySubscription.Queries;

public class ChargifySubscriptionGetById
{
    public string Id { get; set; } = default!;
}
