/*
 * Holds an account as listed in paged summaries: the same identity, contact and audit properties
 * as AccountModel, without its scan dates and counts. Both date properties are non-nullable.
 */
namespace Bratalor.Salesforce.Domain.Account.Models;

public class AccountSummaryModel
{
    public string? ChargifyCustomerId { get; set; }
    public string? ChargifyReferenceId { get; set; }
    public string? CreatedById { get; set; }
    public DateTimeOffset CreatedDate { get; set; }
    public string? CurrencyIsoCode { get; set; }
    public string? Email { get; set; }
    public string? Id { get; set; }
    public string? LastModifiedById { get; set; }
    public DateTimeOffset LastModifiedDate { get; set; }
    public string? Name { get; set; }
    public string? OwnerId { get; set; }
    public string? PartnerId { get; set; }
    public string? Phone { get; set; }
}
