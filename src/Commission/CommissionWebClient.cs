/*
 * Serves commission reads against Commission__c: one record by a validated Id, or a SOQL listing
 * of the summary model's fields. The listing filters by referrer and by a creation-date window;
 * each filter is added only when its query property is set, and the set ones are joined with AND.
 */
using ZettaVision.CloudCore.Domain;
using Bratalor.Salesforce.Domain.Common;
using Bratalor.Salesforce.Domain.Commission.Models;
using Bratalor.Salesforce.Domain.Commission.Queries;

namespace Bratalor.Salesforce.Domain.Commission;

/// <summary>
/// Answers the commission jobs from Salesforce's Commission__c object.
/// </summary>
public class CommissionWebClient : SalesforceWebClient, ICommissionWebClient
{
    private const string ObjectName = "Commission__c";

    public CommissionWebClient(HttpClient httpClient) : base(httpClient)
    {
    }

    public Task<CommissionModel> HandleAsync(CommissionGetByIdQuery query, CancellationToken cancellationToken = default)
    {
        Validate(query);
        return GetAsync<CommissionModel>(ObjectName, query.Id, cancellationToken);
    }

    /// <summary>
    /// The window is half-open: &gt;= keeps a record created exactly at CreatedOnOrAfter, and &lt;
    /// drops one created exactly at CreatedBefore. DateTimeLiteral converts to UTC first, so a
    /// Local or Unspecified DateTime is shifted by the machine's offset.
    /// </summary>
    public Task<PagedResult<CommissionSummaryModel>> HandleAsync(CommissionGetAllSummariesQuery query, CancellationToken cancellationToken = default) =>
        QueryAsync<CommissionSummaryModel>(FieldsOf<CommissionSummaryModel>(), ObjectName,
            [
                query.ReferredById is null ? null : $"ReferredById__c = {Quote(query.ReferredById)}",
                query.CreatedOnOrAfter is null ? null : $"CreatedDate >= {DateTimeLiteral(query.CreatedOnOrAfter.Value)}",
                query.CreatedBefore is null ? null : $"CreatedDate < {DateTimeLiteral(query.CreatedBefore.Value)}",
            ],
            query.PageParameters, cancellationToken);
}
