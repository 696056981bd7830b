/*
 * Names the single commission to fetch; Id is marked Required.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratalor.Salesforce.Domain.Commission.Queries;

public class CommissionGetByIdQuery
{
    [Required]
    public string Id { get; set; } = default!;
}
