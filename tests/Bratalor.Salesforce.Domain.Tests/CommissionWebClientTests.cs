using System.ComponentModel.DataAnnotations;
using Bratalor.Salesforce.Domain.Commission;
using Bratalor.Salesforce.Domain.Commission.Queries;

namespace Bratalor.Salesforce.Domain.Tests;

public class CommissionWebClientTests : SalesforceTest
{
    private readonly CommissionWebClient client;

    public CommissionWebClientTests()
    {
        client = new CommissionWebClient(Http);
    }

    [Fact]
    public async Task GetById_returns_amount_approval_and_dates()
    {
        var id = await PutInAsync("Commission__c", new
        {
            Amount__c = 12.5, Approved__c = true, ApprovedDate__c = "2026-11-02T10:00:00Z", CreatedDate = "2026-11-01T09:00:00Z",
        });

        var commission = await client.HandleAsync(new CommissionGetByIdQuery { Id = id });

        // Amount 12.5 reads as a decimal, the Z-suffixed dates read as UTC DateTimeOffsets, and
        // DatePaid, never stored, stays null.
        Assert.Equal((12.5m, true, new DateTimeOffset(2026, 11, 2, 10, 0, 0, TimeSpan.Zero), new DateTimeOffset(2026, 11, 1, 9, 0, 0, TimeSpan.Zero), (DateTimeOffset?)null),
            (commission.Amount, commission.Approved, commission.ApprovedDate, commission.CreatedDate, commission.DatePaid));
    }

    [Fact]
    public async Task GetAllSummaries_keeps_the_window_start_drops_its_end_and_filters_by_referrer()
    {
        // Four records bracket the window: one at its start, one a second before it, one at its
        // end, and one inside it under another referrer. Only the first passes all three
        // conditions.
        var atStart = await PutInAsync("Commission__c", new { ReferredById__c = "p1", CreatedDate = "2026-11-01T00:00:00Z" });
        await PutInAsync("Commission__c", new { ReferredById__c = "p1", CreatedDate = "2026-10-31T23:59:59Z" });
        await PutInAsync("Commission__c", new { ReferredById__c = "p1", CreatedDate = "2026-12-01T00:00:00Z" });
        await PutInAsync("Commission__c", new { ReferredById__c = "p2", CreatedDate = "2026-11-15T00:00:00Z" });

        // Kind Utc keeps DateTimeLiteral from shifting the bounds, so the query reads
        // ReferredById__c = 'p1' AND CreatedDate >= 2026-11-01T00:00:00Z AND CreatedDate <
        // 2026-12-01T00:00:00Z.
        var page = await client.HandleAsync(new CommissionGetAllSummariesQuery
        {
            ReferredById = "p1",
            CreatedOnOrAfter = new DateTime(2026, 11, 1, 0, 0, 0, DateTimeKind.Utc),
            CreatedBefore = new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc),
        });

        // Single fails if the record a second before the window or the one at its end slipped
        // through.
        Assert.Equal(atStart, Assert.Single(page.Items).Id);
    }

    [Fact]
    public async Task GetById_rejects_an_empty_Id()
    {
        await Assert.ThrowsAsync<ValidationException>(() => client.HandleAsync(new CommissionGetByIdQuery { Id = "" }));
    }
}
