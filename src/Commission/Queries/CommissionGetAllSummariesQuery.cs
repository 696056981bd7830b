/*
 * Criteria for the paged commission summary listing: referrer id, a pair of creation date bounds,
 * and paging parameters.
 */
using ZettaVision.CloudCore.Domain.Models;

namespace Bratalor.Salesforce.Domain.Commission.Queries;

public class CommissionGetAllSummariesQuery
{
    public string? ReferredById { get; set; }
    public DateTime? CreatedOnOrAfter { get; set; }
    public DateTime? CreatedBefore { get; set; }
    public PageParametersModel? PageParameters { get; set; }
}
