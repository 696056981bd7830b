/*
 * Names the single partner to fetch; Id is marked Required.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratalor.Salesforce.Domain.Partner.Queries;

public class PartnerGetByIdQuery
{
    [Required]
    public string Id { get; set; } = default!;
}
