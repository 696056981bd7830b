/*
 * Declares async commission lookups, each overload chosen by its query type: one commission by id,
 * or a paged list of commission summaries matching the query's criteria.
 */
using ZettaVision.CloudCore.Domain;
using Bratalor.Salesforce.Domain.Commission.Models;
using Bratalor.Salesforce.Domain.Commission.Queries;

namespace Bratalor.Salesforce.Domain.Commission;

public interface ICommissionWebClient
{
    Task<CommissionModel> HandleAsync(CommissionGetByIdQuery query, CancellationToken cancellationToken = default);

    Task<PagedResult<CommissionSummaryModel>> HandleAsync(CommissionGetAllSummariesQuery query, CancellationToken cancellationToken = default);
}
