/*
 * Serves partner reads and writes against Partner__c by passing each job to the shared
 * SalesforceWebClient calls: a validated Id read, two SOQL listings, and create, update and delete
 * by Id. One listing builds its model by hand from raw JSON so it can also carry the linked
 * account's ChargifyCustomerId through the AccountId__r relationship. Create returns the Id the
 * server assigns, wrapped in a PartnerIdentifier; the update and delete handlers take the record's
 * Id from command.Identifier.
 */
using System.Text.Json.Nodes;
using ZettaVision.CloudCore.Domain;
using Bratalor.Salesforce.Domain.Common;
using Bratalor.Salesforce.Domain.Partner.Commands;
using Bratalor.Salesforce.Domain.Partner.Commands.Requests;
using Bratalor.Salesforce.Domain.Partner.Models;
using Bratalor.Salesforce.Domain.Partner.Queries;

namespace Bratalor.Salesforce.Domain.Partner;

/// <summary>
/// Answers the partner jobs from Salesforce's Partner__c object.
/// </summary>
public class PartnerWebClient : SalesforceWebClient, IPartnerWebClient
{
    private const string ObjectName = "Partner__c";

    public PartnerWebClient(HttpClient httpClient) : base(httpClient)
    {
    }

    public Task<PartnerModel> HandleAsync(PartnerGetByIdQuery query, CancellationToken cancellationToken = default)
    {
        Validate(query);
        return GetAsync<PartnerModel>(ObjectName, query.Id, cancellationToken);
    }

    public Task<PagedResult<PartnerSummaryModel>> HandleAsync(PartnerGetAllSummariesQuery query, CancellationToken cancellationToken = default) =>
        QueryAsync<PartnerSummaryModel>(FieldsOf<PartnerSummaryModel>(), ObjectName,
            [query.AccountId is null ? null : $"AccountId__c = {Quote(query.AccountId)}"],
            query.PageParameters, cancellationToken);

    /// <summary>
    /// The sync-flag, account and Id filters are each optional. AfterId together with the ORDER BY
    /// Id lets a caller resume after the last Id seen: AfterId 5 gives only records whose Id sorts
    /// above 5. The page is read as JsonNode because the nested AccountId__r object doesn't match
    /// the model's shape.
    /// </summary>
    public async Task<PagedResult<PartnerSummaryWithAccountSummaryModel>> HandleAsync(PartnerGetAllWithChargifyCustomerIdQuery query, CancellationToken cancellationToken = default)
    {
        var page = await QueryAsync<JsonNode>("Id, SyncedToChargify__c, AccountId__c, AccountId__r.ChargifyCustomerId__c",
            ObjectName,
            [
                query.SyncedToChargify is null ? null : $"SyncedToChargify__c = {(query.SyncedToChargify.Value ? "true" : "false")}",
                query.AccountId is null ? null : $"AccountId__c = {Quote(query.AccountId)}",
                query.AfterId is null ? null : $"Id > {Quote(query.AfterId)}",
            ],
            query.PageParameters, cancellationToken);
        // A missing or null SyncedToChargify__c becomes false. A null AccountId__r, as when the
        // partner has no linked account, leaves ChargifyCustomerId null, and so does an account
        // without that field.
        return new PagedResult<PartnerSummaryWithAccountSummaryModel>
        {
            Items = page.Items.Select(record => new PartnerSummaryWithAccountSummaryModel
            {
                Id = record["Id"]?.GetValue<string>(),
                SyncedToChargify = record["SyncedToChargify__c"]?.GetValue<bool>() ?? false,
                AccountSummary = new PartnerAccountSummaryModel
                {
                    PartnerAccountId = record["AccountId__c"]?.GetValue<string>()!,
                    ChargifyCustomerId = record["AccountId__r"]?["ChargifyCustomerId__c"]?.GetValue<string>(),
                },
            }).ToList(),
        };
    }

    /// <summary>
    /// The create request is posted under the naming policy; the Id in the response becomes the new
    /// identifier, and the command's own Identifier is not read.
    /// </summary>
    public async Task<PartnerIdentifier> HandleAsync(PartnerCommand<PartnerCreateRequest> command, CancellationToken cancellationToken = default) =>
        new PartnerIdentifier(await CreateAsync(ObjectName, command.Request, cancellationToken));

    public Task HandleAsync(PartnerCommand<PartnerChangeRequest> command, CancellationToken cancellationToken = default) =>
        UpdateAsync(ObjectName, command.Identifier.Id, command.Request, cancellationToken);

    /// <summary>
    /// Nothing from the PartnerRemoveRequest is sent; only the Identifier's Id picks the record to
    /// delete.
    /// </summary>
    public Task HandleAsync(PartnerCommand<PartnerRemoveRequest> command, CancellationToken cancellationToken = default) =>
        DeleteAsync(ObjectName, command.Identifier.Id, cancellationToken);

    /// <summary>
    /// Takes the same PATCH path as the change handler, so only this request's properties, such as
    /// SyncedToChargify, are written and the other fields stay as they were.
    /// </summary>
    public Task HandleAsync(PartnerCommand<PartnerChangeSyncedToChargifyRequest> command, CancellationToken cancellationToken = default) =>
        UpdateAsync(ObjectName, command.Identifier.Id, command.Request, cancellationToken);
}
