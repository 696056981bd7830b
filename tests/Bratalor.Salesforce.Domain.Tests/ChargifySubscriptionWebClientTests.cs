using Bratalor.Salesforce.Domain.ChargifySubscription;
using Bratalor.Salesforce.Domain.ChargifySubscription.Queries;

namespace Bratalor.Salesforce.Domain.Tests;

public class ChargifySubscriptionWebClientTests : SalesforceTest
{
    [Fact]
    public async Task GetById_finds_a_subscription_and_fails_on_an_unknown_Id()
    {
        var client = new ChargifySubscriptionWebClient(Http);
        var id = await PutInAsync("ChargifySubscription__c", new { Name = "Subscription" });

        // Only non-null is checked, since the seeded record holds just a Name.
        Assert.NotNull(await client.HandleAsync(new ChargifySubscriptionGetById { Id = id }));
        await Assert.ThrowsAsync<HttpRequestException>(() => client.HandleAsync(new ChargifySubscriptionGetById { Id = "unknown" }));
    }
}
