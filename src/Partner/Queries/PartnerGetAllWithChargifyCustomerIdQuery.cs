/*
 * Criteria for the paged partner-with-account listing: sync flag, account id, paging parameters
 * and an AfterId value.
 */
using ZettaVision.CloudCore.Domain.Models;

namespace Bratalor.Salesforce.Domain.Partner.Queries;

public class PartnerGetAllWithChargifyCustomerIdQuery
{
    public bool? SyncedToChargify { get; set; }
    public string? AccountId { get; set; }
    public PageParametersModel? PageParameters { get; set; }
    public string? AfterId { get; set; }
}
