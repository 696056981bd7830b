/*
 * Holds one account's full details: identity, contact and audit properties, plus the per-suffix
 * scan dates and counts that the metrics update request also carries.
 */
namespace Bratalor.Salesforce.Domain.Account.Models;

public class AccountModel
{
    public string? ChargifyCustomerId { get; set; }
    public string? ChargifyReferenceId { get; set; }
    public string? CreatedById { get; set; }
    /// <summary>
    /// CreatedDate and LastModifiedDate are non-nullable, so a missing value reads as the
    /// DateTimeOffset default rather than null.
    /// </summary>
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
    /// <summary>
    /// These scan properties match AccountUpdateMetricsRequest name for name, with one first date,
    /// latest date and count for each of Balance, Compass2, Compass5, Select, Elite, Evox and Link.
    /// </summary>
    public DateTime? FirstScanDateBalance { get; set; }
    public DateTime? FirstScanDateCompass2 { get; set; }
    public DateTime? FirstScanDateCompass5 { get; set; }
    public DateTime? FirstScanDateSelect { get; set; }
    public DateTime? FirstScanDateElite { get; set; }
    public DateTime? FirstScanDateEvox { get; set; }
    public DateTime? FirstScanDateLink { get; set; }
    public DateTime? LatestScanDateBalance { get; set; }
    public DateTime? LatestScanDateCompass2 { get; set; }
    public DateTime? LatestScanDateCompass5 { get; set; }
    public DateTime? LatestScanDateSelect { get; set; }
    public DateTime? LatestScanDateElite { get; set; }
    public DateTime? LatestScanDateEvox { get; set; }
    public DateTime? LatestScanDateLink { get; set; }
    public decimal? ScanCountBalance { get; set; }
    public decimal? ScanCountCompass2 { get; set; }
    public decimal? ScanCountCompass5 { get; set; }
    public decimal? ScanCountSelect { get; set; }
    public decimal? ScanCountElite { get; set; }
    public decimal? ScanCountEvox { get; set; }
    public decimal? ScanCountLink { get; set; }
}
