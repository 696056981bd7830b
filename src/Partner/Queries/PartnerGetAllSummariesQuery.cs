/*
 * Criteria for the paged partner summary listing: account id and paging parameters.
 */
using ZettaVision.CloudCore.Domain.Models;

namespace Bratalor.Salesforce.Domain.Partner.Queries;

public class PartnerGetAllSummariesQuery
{
    public string? AccountId { get; set; }
    public PageParametersModel? PageParameters { get; set; }
}
