/*
 * Carries only the partner's SyncedToChargify flag, for a partner command that sets it.
 */
using ZettaVision.CloudCore.Domain.Requests;

namespace Bratalor.Salesforce.Domain.Partner.Commands.Requests;

public class PartnerChangeSyncedToChargifyRequest : IPartnerRequest, IAggregateRequest
{
    public bool SyncedToChargify { get; set; }
}
