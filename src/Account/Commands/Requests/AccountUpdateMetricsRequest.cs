/*
 * Carries the values for an account metrics update: a first scan date, a latest scan date and a
 * scan count for each of seven suffixes, all nullable. Implementing both IAccountRequest and
 * IAggregateRequest lets it serve as the request inside AccountCommand.
 */
using ZettaVision.CloudCore.Domain.Requests;

namespace Bratalor.Salesforce.Domain.Account.Commands.Requests;

public class AccountUpdateMetricsRequest : IAccountRequest, IAggregateRequest
{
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
    /// <summary>
    /// Counts are typed decimal rather than an integer type, matching the same properties on
    /// AccountModel.
    /// </summary>
    public decimal? ScanCountBalance { get; set; }
    public decimal? ScanCountCompass2 { get; set; }
    public decimal? ScanCountCompass5 { get; set; }
    public decimal? ScanCountSelect { get; set; }
    public decimal? ScanCountElite { get; set; }
    public decimal? ScanCountEvox { get; set; }
    public decimal? ScanCountLink { get; set; }
}
