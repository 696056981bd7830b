// Prints an account's name and scan counts, then its partners, through the library's clients.
using Bratalor.Salesforce.Domain.Account;
using Bratalor.Salesforce.Domain.Account.Queries;
using Bratalor.Salesforce.Domain.Partner;
using Bratalor.Salesforce.Domain.Partner.Queries;

// The trailing slash matters: HttpClient resolves relative paths such as sobjects/Account/{id}
// against this base, and without the slash the v58.0 segment would be replaced rather than kept.
const string DefaultUrl = "http://127.0.0.1:5080/services/data/v58.0/";

if (args.Length == 0)
{
    Console.WriteLine("Usage: dotnet run --project example -- <account Id>");
    Console.WriteLine("SALESFORCE_URL sets the REST root, by default " + DefaultUrl);
    return 1;
}

// One HttpClient serves both clients, so its base address, taken from SALESFORCE_URL when that is
// set, applies to every call.
var http = new HttpClient
{
    BaseAddress = new Uri(Environment.GetEnvironmentVariable("SALESFORCE_URL") ?? DefaultUrl),
};
// Throws ValidationException when the query's attributes reject the Id, and HttpRequestException
// on a non-success status such as an unknown Id.
var account = await new AccountWebClient(http).HandleAsync(new AccountGetByIdQuery { Id = args[0] });
Console.WriteLine($"Account {account.Id}: {account.Name}");
Console.WriteLine($"Scan counts: Balance {account.ScanCountBalance}, Compass2 {account.ScanCountCompass2}, " +
    $"Compass5 {account.ScanCountCompass5}, Select {account.ScanCountSelect}, Elite {account.ScanCountElite}, " +
    $"Evox {account.ScanCountEvox}, Link {account.ScanCountLink}");

// With no PageParameters, every partner whose AccountId__c equals the argument comes back in one
// list, ordered by Id.
var partners = await new PartnerWebClient(http).HandleAsync(new PartnerGetAllSummariesQuery { AccountId = args[0] });
foreach (var partner in partners.Items)
    Console.WriteLine($"Partner {partner.Id}: {partner.Name}");
return 0;
