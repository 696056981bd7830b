/*
 * Serves account reads and the metrics update against the Account object by handing each job to
 * the shared SalesforceWebClient calls. There are three jobs: one record by Id, a SOQL listing of
 * the summary model's fields, and a PATCH of metrics. Only the Id read runs the query through its
 * validation attributes before a request is sent.
 */
using ZettaVision.CloudCore.Domain;
using Bratalor.Salesforce.Domain.Account.Commands;
using Bratalor.Salesforce.Domain.Account.Commands.Requests;
using Bratalor.Salesforce.Domain.Account.Models;
using Bratalor.Salesforce.Domain.Account.Queries;
using Bratalor.Salesforce.Domain.Common;

namespace Bratalor.Salesforce.Domain.Account;

/// <summary>
/// Answers the account jobs from Salesforce's Account object.
/// </summary>
public class AccountWebClient : SalesforceWebClient, IAccountWebClient
{
    private const string ObjectName = "Account";

    public AccountWebClient(HttpClient httpClient) : base(httpClient)
    {
    }

    public Task<AccountModel> HandleAsync(AccountGetByIdQuery query, CancellationToken cancellationToken = default)
    {
        Validate(query);
        return GetAsync<AccountModel>(ObjectName, query.Id, cancellationToken);
    }

    /// <summary>
    /// A null entry in the condition list drops that filter, so without ChargifyCustomerId every
    /// account is listed. Quote escapes the value, so c'1\ goes out as 'c\'1\\'.
    /// </summary>
    public Task<PagedResult<AccountSummaryModel>> HandleAsync(AccountGetAllSummariesQuery query, CancellationToken cancellationToken = default) =>
        QueryAsync<AccountSummaryModel>(FieldsOf<AccountSummaryModel>(), ObjectName,
            [query.ChargifyCustomerId is null ? null : $"ChargifyCustomerId__c = {Quote(query.ChargifyCustomerId)}"],
            query.PageParameters, cancellationToken);

    /// <summary>
    /// The request's properties go out under the naming policy, so ScanCountLink is written to
    /// ScanCountLink__c; the record is picked by the Identifier's Id.
    /// </summary>
    public Task HandleAsync(AccountCommand<AccountUpdateMetricsRequest> command, CancellationToken cancellationToken = default) =>
        UpdateAsync(ObjectName, command.Identifier.Id, command.Request, cancellationToken);
}
