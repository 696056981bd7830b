/*
 * Declares async account operations, each overload chosen by its argument type: fetch one account
 * by id, fetch a paged list of account summaries, and send a metrics update command that returns
 * no result.
 */
using ZettaVision.CloudCore.Domain;
using Bratalor.Salesforce.Domain.Account.Commands;
using Bratalor.Salesforce.Domain.Account.Commands.Requests;
using Bratalor.Salesforce.Domain.Account.Models;
using Bratalor.Salesforce.Domain.Account.Queries;

namespace Bratalor.Salesforce.Domain.Account;

public interface IAccountWebClient
{

    Task<AccountModel> HandleAsync(AccountGetByIdQuery query, CancellationToken cancellationToken = default);

    Task<PagedResult<AccountSummaryModel>> HandleAsync(AccountGetAllSummariesQuery query, CancellationToken cancellationToken = default);


    Task HandleAsync(AccountCommand<AccountUpdateMetricsRequest> command, CancellationToken cancellationToken = default);
}
