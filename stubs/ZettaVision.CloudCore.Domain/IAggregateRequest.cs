// Stands in for the package ZettaVision.CloudCore.Domain, which NuGet doesn't serve.
namespace ZettaVision.CloudCore.Domain.Requests;

/// <summary>
/// Marks a request that a command carries to an aggregate.
/// </summary>
public interface IAggregateRequest
{
}
