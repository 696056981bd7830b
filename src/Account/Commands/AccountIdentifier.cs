/*
 * Wraps the nullable account id that an account command targets; the parameterless constructor
 * leaves it null.
 */
namespace Bratalor.Salesforce.Domain.Account.Commands;

public class AccountIdentifier
{
    public AccountIdentifier()
    {
    }

    public AccountIdentifier(string id)
    {
        Id = id;
    }
    
    public string? Id { get; set; }
}
