/*
 * Holds a command's target identifier and its request, whose type must implement
 * IAggregateRequest. The parameterless constructor leaves both properties at their defaults.
 */
using ZettaVision.CloudCore.Domain.Requests;

namespace Bratalor.Salesforce.Domain.Common.Commands;

public abstract class BaseCommand<T, T2> where T2 : IAggregateRequest
{
    public T Identifier { get; set; }
    public T2 Request { get; set; }

    protected BaseCommand(T identifier, T2 request)
    {
        Identifier = identifier;
        Request = request;
    }
    
    protected BaseCommand()
    {
    }
}
