/*
 * Pairs a partner identifier with an IPartnerRequest, so each partner operation is selected by its
 * request type.
 */
using Bratalor.Salesforce.Domain.Common.Commands;
using Bratalor.Salesforce.Domain.Partner.Commands.Requests;

namespace Bratalor.Salesforce.Domain.Partner.Commands;

public class PartnerCommand<T> : BaseCommand<PartnerIdentifier, T> where T : IPartnerRequest
{
    public PartnerCommand(PartnerIdentifier identifier, T request) : base(identifier, request)
    {
    }
}
