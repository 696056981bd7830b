/*
 * Reads one ChargifySubscription__c record by Id through the shared GetAsync into a
 * ChargifySubscriptionModel; a non-success status, such as the 404 for an unknown Id, throws
 * HttpRequestException.
 */
using Bratalor.Salesforce.Domain.ChargifySubscription.Models;
using Bratalor.Salesforce.Domain.ChargifySubscription.Queries;
using Bratalor.Salesforce.Domain.Common;

namespace Bratalor.Salesforce.Domain.ChargifySubscription;

/// <summary>
/// Answers the Chargify subscription job from Salesforce's ChargifySubscription__c object.
/// </summary>
public class ChargifySubscriptionWebClient : SalesforceWebClient, IChargifySubscriptionWebClient
{
    public ChargifySubscriptionWebClient(HttpClient httpClient) : base(httpClient)
    {
    }

    public Task<ChargifySubscriptionModel> HandleAsync(ChargifySubscriptionGetById query, CancellationToken cancellationToken = default) =>
        GetAsync<ChargifySubscriptionModel>("ChargifySubscription__c", query.Id, cancellationToken);
}
