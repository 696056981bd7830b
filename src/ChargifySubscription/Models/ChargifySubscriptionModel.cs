/*
 * Result type returned by the subscription lookup in its web client interface.
 */
namespace Bratalor.Salesforce.Domain.ChargifySubscription.Models;

public class ChargifySubscriptionModel
{
}
