// Stands in for the package ZettaVision.CloudCore.Domain, which NuGet doesn't serve.
namespace ZettaVision.CloudCore.Domain;

/// <summary>
/// One page of a listing.
/// </summary>
public class PagedResult<T>
{
    public IReadOnlyList<T> Items { get; set; } = [];
}
