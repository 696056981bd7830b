/*
 * Declares async partner operations, each overload chosen by its argument type: three queries and
 * four commands. The queries return either one PartnerModel or a paged summary list, and the
 * second list pairs each partner with its account summary.
 */
using ZettaVision.CloudCore.Domain;
using Bratalor.Salesforce.Domain.Partner.Commands;
using Bratalor.Salesforce.Domain.Partner.Commands.Requests;
using Bratalor.Salesforce.Domain.Partner.Models;
using Bratalor.Salesforce.Domain.Partner.Queries;

namespace Bratalor.Salesforce.Domain.Partner;

public interface IPartnerWebClient
{
    Task<PartnerModel> HandleAsync(PartnerGetByIdQuery query, CancellationToken cancellationToken = default);

    Task<PagedResult<PartnerSummaryModel>> HandleAsync(PartnerGetAllSummariesQuery query, CancellationToken cancellationToken = default);

    Task<PagedResult<PartnerSummaryWithAccountSummaryModel>> HandleAsync(PartnerGetAllWithChargifyCustomerIdQuery query, CancellationToken cancellationToken = default);


    /// <summary>
    /// Only the create command returns a value, a PartnerIdentifier. The change, remove and
    /// sync-flag commands return a bare Task.
    /// </summary>
    Task<PartnerIdentifier> HandleAsync(PartnerCommand<PartnerCreateRequest> command, CancellationToken cancellationToken = default);

    Task HandleAsync(PartnerCommand<PartnerChangeRequest> command, CancellationToken cancellationToken = default);

    Task HandleAsync(PartnerCommand<PartnerRemoveRequest> command, CancellationToken cancellationToken = default);

    Task HandleAsync(PartnerCommand<PartnerChangeSyncedToChargifyRequest> command, CancellationToken cancellationToken = default);
}
