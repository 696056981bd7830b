/*
 * Holds one commission's full details. Approved and CreatedDate are non-nullable, while
 * ApprovedDate, DatePaid and Amount are nullable. Id is nullable here, unlike in the summary
 * model.
 */
namespace Bratalor.Salesforce.Domain.Commission.Models;

public class CommissionModel
{
    public bool Approved { get; set; }
    public DateTimeOffset? ApprovedDate { get; set; }
    public decimal? Amount { get; set; }
    public string? Status { get; set; }
    public DateTimeOffset CreatedDate { get; set; }
    public string? CurrencyIsoCode { get; set; }
    public DateTimeOffset? DatePaid { get; set; }
    public string? Id { get; set; }
    public string? ProductName { get; set; }
    public string? ReferralId { get; set; }
    public string? ReferralName { get; set; }
    public string? ReferredById { get; set; }
}
