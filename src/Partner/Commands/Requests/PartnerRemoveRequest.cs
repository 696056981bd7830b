/*
 * Has no properties; the command's PartnerIdentifier names the partner to remove.
 */
using ZettaVision.CloudCore.Domain.Requests;

namespace Bratalor.Salesforce.Domain.Partner.Commands.Requests;

public class PartnerRemoveRequest : IPartnerRequest, IAggregateRequest
{
}
