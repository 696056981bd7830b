/*
 * Pairs an account identifier with a request whose type implements IAccountRequest, so each
 * account command is selected by its request type.
 */
using Bratalor.Salesforce.Domain.Account.Commands.Requests;
using Bratalor.Salesforce.Domain.Common.Commands;

namespace Bratalor.Salesforce.Domain.Account.Commands;

public class AccountCommand<T> : BaseCommand<AccountIdentifier, T> where T : IAccountRequest
{
    public AccountCommand(AccountIdentifier identifier, T request) : base(identifier, request)
    {
    }
}
