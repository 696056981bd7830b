using System.ComponentModel.DataAnnotations;
using Bratalor.Salesforce.Domain.Partner;
using Bratalor.Salesforce.Domain.Partner.Commands;
using Bratalor.Salesforce.Domain.Partner.Commands.Requests;
using Bratalor.Salesforce.Domain.Partner.Models;
using Bratalor.Salesforce.Domain.Partner.Queries;

namespace Bratalor.Salesforce.Domain.Tests;

public class PartnerWebClientTests : SalesforceTest
{
    private readonly PartnerWebClient client;

    public PartnerWebClientTests()
    {
        client = new PartnerWebClient(Http);
    }

    /// <summary>
    /// The PartnerIdentifier passed in is empty because the create handler ignores it and returns
    /// the new one.
    /// </summary>
    private Task<PartnerIdentifier> CreateAsync(string name, string? accountId) =>
        client.HandleAsync(new PartnerCommand<PartnerCreateRequest>(new PartnerIdentifier(),
            new PartnerCreateRequest { Name = name, AccountId = accountId }));

    private Task<PartnerModel> GetAsync(PartnerIdentifier partner) =>
        client.HandleAsync(new PartnerGetByIdQuery { Id = partner.Id! });

    /// <summary>
    /// Sets only SyncedToChargify to true on an existing partner; its other fields are left
    /// untouched.
    /// </summary>
    private Task SetSyncedAsync(PartnerIdentifier partner) =>
        client.HandleAsync(new PartnerCommand<PartnerChangeSyncedToChargifyRequest>(partner,
            new PartnerChangeSyncedToChargifyRequest { SyncedToChargify = true }));

    [Fact]
    public async Task Create_returns_an_Id_that_get_finds()
    {
        var partner = await CreateAsync("Partner", "account-1");

        var found = await GetAsync(partner);

        Assert.Equal((partner.Id, "Partner", "account-1"), (found.Id, found.Name, found.AccountId));
    }

    [Fact]
    public async Task Change_and_sync_flag_show_in_the_next_get()
    {
        var partner = await CreateAsync("Partner", null);

        // The change and the sync flag are two separate PATCHes; the read afterwards shows both
        // applied and Name kept.
        await client.HandleAsync(new PartnerCommand<PartnerChangeRequest>(partner,
            new PartnerChangeRequest { PaymentEmail = "pay@example.com", PaymentMethod = "ACH" }));
        await SetSyncedAsync(partner);
        var found = await GetAsync(partner);

        Assert.Equal(("Partner", "pay@example.com", "ACH", true),
            (found.Name, found.PaymentEmail, found.PaymentMethod, found.SyncedToChargify));
    }

    [Fact]
    public async Task Get_fails_after_remove()
    {
        var partner = await CreateAsync("Partner", null);

        // The remove gets a 204, so the following read hits a missing record and its 404 throws.
        await client.HandleAsync(new PartnerCommand<PartnerRemoveRequest>(partner, new PartnerRemoveRequest()));

        await Assert.ThrowsAsync<HttpRequestException>(() => GetAsync(partner));
    }

    [Fact]
    public async Task GetById_rejects_an_empty_Id()
    {
        await Assert.ThrowsAsync<ValidationException>(() => client.HandleAsync(new PartnerGetByIdQuery { Id = "" }));
    }

    [Fact]
    public async Task GetAllSummaries_filters_by_account()
    {
        // The partner under account-1 has to be filtered out for Single to pass.
        await CreateAsync("Other", "account-1");
        var partner = await CreateAsync("Mine", "account-2");

        var page = await client.HandleAsync(new PartnerGetAllSummariesQuery { AccountId = "account-2" });

        Assert.Equal(partner.Id, Assert.Single(page.Items).Id);
    }

    [Fact]
    public async Task GetAllWithChargifyCustomerId_filters_continues_after_AfterId_and_carries_the_customer()
    {
        // The partners point at real Account records so AccountId__r can resolve; account B has no
        // ChargifyCustomerId__c, so its partner carries null.
        var withCustomer = await PutInAsync("Account", new { Name = "A", ChargifyCustomerId__c = "cus-1" });
        var withoutCustomer = await PutInAsync("Account", new { Name = "B" });
        var first = await CreateAsync("First", withCustomer);
        var second = await CreateAsync("Second", withoutCustomer);
        var third = await CreateAsync("Third", withCustomer);
        await SetSyncedAsync(third);

        // The expected results, in Id order: all three partners come back with their account and
        // customer. The unsynced query gives first and second, because a flag that is false or
        // missing matches false. The AccountId plus AfterId query skips first and skips second,
        // which is under the other account, leaving third.
        var all = await client.HandleAsync(new PartnerGetAllWithChargifyCustomerIdQuery());
        var unsynced = await client.HandleAsync(new PartnerGetAllWithChargifyCustomerIdQuery { SyncedToChargify = false });
        var next = await client.HandleAsync(
            new PartnerGetAllWithChargifyCustomerIdQuery { AccountId = withCustomer, AfterId = first.Id });

        Assert.Equal(new (string?, string?, string?)[] { (first.Id, withCustomer, "cus-1"), (second.Id, withoutCustomer, null), (third.Id, withCustomer, "cus-1") },
            all.Items.Select(p => (p.Id, (string?)p.AccountSummary.PartnerAccountId, p.AccountSummary.ChargifyCustomerId)));
        Assert.Equal([first.Id, second.Id], unsynced.Items.Select(p => p.Id));
        var after = Assert.Single(next.Items);
        Assert.Equal((third.Id, true), (after.Id, after.SyncedToChargify));
    }
}
