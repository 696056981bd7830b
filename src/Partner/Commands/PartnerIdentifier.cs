/*
 * Wraps the nullable partner id; the partner create operation returns one of these.
 */
namespace Bratalor.Salesforce.Domain.Partner.Commands;

public class PartnerIdentifier
{
    public PartnerIdentifier()
    {
    }

    public PartnerIdentifier(string id)
    {
        Id = id;
    }

    public string? Id { get; set; }
}
