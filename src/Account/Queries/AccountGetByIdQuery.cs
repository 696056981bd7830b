/*
 * Names the single account to fetch; Id is marked Required.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratalor.Salesforce.Domain.Account.Queries;

public class AccountGetByIdQuery
{
    [Required]
    public string Id { get; set; } = default!;
}
