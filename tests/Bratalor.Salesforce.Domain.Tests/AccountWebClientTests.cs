using System.ComponentModel.DataAnnotations;
using Bratalor.Salesforce.Domain.Account;
using Bratalor.Salesforce.Domain.Account.Commands;
using Bratalor.Salesforce.Domain.Account.Commands.Requests;
using Bratalor.Salesforce.Domain.Account.Queries;

namespace Bratalor.Salesforce.Domain.Tests;

public class AccountWebClientTests : SalesforceTest
{
    private readonly AccountWebClient client;

    public AccountWebClientTests()
    {
        client = new AccountWebClient(Http);
    }

    [Fact]
    public async Task GetById_returns_the_account_with_its_scan_metrics()
    {
        // A second account exists so the read has to pick by Id rather than return whatever is
        // stored.
        await PutInAsync("Account", new { Name = "Other" });
        var id = await PutInAsync("Account",
            new { Name = "Acme", Phone = "555", ScanCountBalance__c = 7, FirstScanDateBalance__c = "2026-03-01T08:30:00" });

        var account = await client.HandleAsync(new AccountGetByIdQuery { Id = id });

        // 7 comes back as decimal 7m, and the date string without an offset reads as a DateTime
        // with the same wall-clock time.
        Assert.Equal((id, "Acme", "555", 7m, new DateTime(2026, 3, 1, 8, 30, 0)),
            (account.Id, account.Name, account.Phone, account.ScanCountBalance, account.FirstScanDateBalance));
    }

    [Fact]
    public async Task GetAllSummaries_filters_by_ChargifyCustomerId_and_pages()
    {
        var first = await PutInAsync("Account", new { Name = "First", ChargifyCustomerId__c = @"c'1\" });
        await PutInAsync("Account", new { Name = "Second", ChargifyCustomerId__c = "c2" });

        var filtered = await client.HandleAsync(new AccountGetAllSummariesQuery { ChargifyCustomerId = @"c'1\" });
        // Page 2 of size 1 becomes LIMIT 1 OFFSET 1, and with ORDER BY Id the second-created
        // account is the one returned.
        var page = await client.HandleAsync(
            new AccountGetAllSummariesQuery { PageParameters = new() { PageNumber = 2, PageSize = 1 } });

        Assert.Equal(first, Assert.Single(filtered.Items).Id);
        Assert.Equal("Second", Assert.Single(page.Items).Name);
    }

    [Fact]
    public async Task UpdateMetrics_shows_in_the_next_get()
    {
        var id = await PutInAsync("Account", new { Name = "Acme", ScanCountLink__c = 1 });

        // The PATCH carries only the metrics, so Name stays Acme while ScanCountLink moves from 1
        // to 5.
        await client.HandleAsync(new AccountCommand<AccountUpdateMetricsRequest>(new AccountIdentifier(id),
            new AccountUpdateMetricsRequest { ScanCountLink = 5, LatestScanDateLink = new DateTime(2026, 12, 1) }));
        var account = await client.HandleAsync(new AccountGetByIdQuery { Id = id });

        Assert.Equal(("Acme", 5m, new DateTime(2026, 12, 1)), (account.Name, account.ScanCountLink, account.LatestScanDateLink));
    }

    [Fact]
    public async Task GetById_rejects_an_empty_Id_and_fails_on_an_unknown_one()
    {
        await Assert.ThrowsAsync<ValidationException>(() => client.HandleAsync(new AccountGetByIdQuery { Id = "" }));
        await Assert.ThrowsAsync<HttpRequestException>(() => client.HandleAsync(new AccountGetByIdQuery { Id = "unknown" }));
    }
}
