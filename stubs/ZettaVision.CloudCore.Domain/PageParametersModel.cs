// Stands in for the package ZettaVision.CloudCore.Domain, which NuGet doesn't serve.
namespace ZettaVision.CloudCore.Domain.Models;

/// <summary>
/// Which page of a listing to return; PageNumber counts from 1.
/// </summary>
public class PageParametersModel
{
    public int PageNumber { get; set; } = 1;
    public int PageSize { get; set; }
}
