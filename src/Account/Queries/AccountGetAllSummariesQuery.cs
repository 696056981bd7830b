/*
 * Carries an optional customer id criterion and optional paging parameters for the account summary
 * listing.
 */
using ZettaVision.CloudCore.Domain.Models;

namespace Bratalor.Salesforce.Domain.Account.Queries;

public class AccountGetAllSummariesQuery
{
    public string? ChargifyCustomerId { get; set; }
    public PageParametersModel? PageParameters { get; set; }
}
