// Stands in for the Salesforce REST API: keeps records of any object in memory and answers the sobjects
// calls and the SOQL that the library's clients send.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

const string Field = @"\w+(?:__r\.\w+)?";
const string Literal = @"'(?:[^'\\]|\\.)*'|true|false|null|\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d(?:\.\d+)?(?:Z|[+-]\d\d:\d\d)";
const string Condition = $@"(?<field>{Field})\s*(?<op>!=|<=|>=|=|<|>)\s*(?<literal>{Literal})";
// Only this SOQL subset is read here: AND-joined comparisons, one ascending ORDER BY field, LIMIT
// and OFFSET. Salesforce also accepts OR, IN, LIKE and more, which this stub answers with 400
// MALFORMED_QUERY.
var soql = new Regex($@"^\s*SELECT\s+(?<select>{Field})(?:\s*,\s*(?<select>{Field}))*\s+FROM\s+(?<object>\w+)"
    + $@"(?:\s+WHERE\s+{Condition}(?:\s+AND\s+{Condition})*)?(?:\s+ORDER\s+BY\s+(?<order>{Field}))?"
    + @"(?:\s+LIMIT\s+(?<limit>\d+))?(?:\s+OFFSET\s+(?<offset>\d+))?\s*$", RegexOptions.IgnoreCase);
var nullsFirst = Comparer<JsonNode?>.Create((a, b) => a is null || b is null ? (a is null ? 0 : 1) - (b is null ? 0 : 1)
    : a.GetValueKind() == JsonValueKind.Number && b.GetValueKind() == JsonValueKind.Number
        ? a.GetValue<decimal>().CompareTo(b.GetValue<decimal>())
        : string.CompareOrdinal(a.ToString(), b.ToString()));

var records = new ConcurrentDictionary<string, (string Type, JsonObject Fields)>();
var lastId = 0L;

var app = WebApplication.CreateBuilder(args).Build();

app.MapPost("/services/data/{version}/sobjects/{type}", (string type, JsonObject body) =>
{
    // Ids here are an 18-digit zero-padded counter, unlike Salesforce's alphanumeric Ids, and any
    // object type is accepted, where Salesforce rejects an unknown sObject.
    var id = Interlocked.Increment(ref lastId).ToString("D18");
    body["Id"] = id;
    // A CreatedDate sent in the body is kept in this stub, while Salesforce normally sets that
    // field itself.
    body["CreatedDate"] ??= Now();
    body["LastModifiedDate"] ??= Now();
    records[id] = (type, body);
    return Results.Json(new { id, success = true, errors = Array.Empty<object>() }, statusCode: 201);
});

app.MapGet("/services/data/{version}/sobjects/{type}/{id}", (string version, string type, string id) =>
    Find(type, id) is { } fields ? Results.Json(Answer(version, id, fields.Select(f => f.Key))) : NotFound(type, id));

app.MapPatch("/services/data/{version}/sobjects/{type}/{id}", (string type, string id, JsonObject body) =>
{
    if (Find(type, id) is not { } fields)
        return NotFound(type, id);
    foreach (var (name, value) in body)
        fields[name] = value?.DeepClone();
    fields["LastModifiedDate"] = Now();
    return Results.NoContent();
});

app.MapDelete("/services/data/{version}/sobjects/{type}/{id}", (string type, string id) =>
    Find(type, id) is not null && records.TryRemove(id, out _) ? Results.NoContent() : NotFound(type, id));

app.MapGet("/services/data/{version}/query", (string version, string? q) =>
{
    var query = q is null ? Match.Empty : soql.Match(q);
    if (!query.Success)
        return Error(400, "MALFORMED_QUERY", $"Can't read the query: {q}");
    var fields = query.Groups["field"].Captures;
    var ids = records
        .Where(r => r.Value.Type.Equals(query.Groups["object"].Value, StringComparison.OrdinalIgnoreCase)
            && Enumerable.Range(0, fields.Count).All(i => Matches(r.Value.Fields, fields[i].Value,
                query.Groups["op"].Captures[i].Value, query.Groups["literal"].Captures[i].Value)))
        .Select(r => r.Key);
    if (query.Groups["order"].Success)
        ids = ids.OrderBy(id => Value(records[id].Fields, query.Groups["order"].Value), nullsFirst);
    if (query.Groups["offset"].Success)
        ids = ids.Skip(int.Parse(query.Groups["offset"].Value));
    if (query.Groups["limit"].Success)
        ids = ids.Take(int.Parse(query.Groups["limit"].Value));
    var found = ids.Select(id => Answer(version, id, query.Groups["select"].Captures.Select(c => c.Value))).ToList();
    // done is always true here, while Salesforce returns large results in batches with a
    // nextRecordsUrl.
    return Results.Json(new { totalSize = found.Count, done = true, records = found });
});

app.Run();

string Now() => DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);

IResult Error(int status, string errorCode, string message) =>
    Results.Json(new[] { new { errorCode, message } }, statusCode: status);

IResult NotFound(string type, string id) => Error(404, "NOT_FOUND", $"No {type} record has the Id {id}.");

JsonObject? Find(string type, string id) =>
    records.TryGetValue(id, out var record) && record.Type.Equals(type, StringComparison.OrdinalIgnoreCase) ? record.Fields : null;

// X__r stands for the record whose Id is in X__c.
string? RelatedId(JsonObject fields, string relation) =>
    fields[relation[..^3] + "__c"]?.ToString() is { } id && records.ContainsKey(id) ? id : null;

JsonNode? Value(JsonObject fields, string name)
{
    var dot = name.IndexOf('.');
    if (dot < 0)
        return fields[name];
    return RelatedId(fields, name[..dot]) is { } id ? records[id].Fields[name[(dot + 1)..]] : null;
}

// A missing field counts as null, but as false beside true or false.
bool Matches(JsonObject fields, string name, string op, string literal)
{
    var value = Value(fields, name)?.ToString();
    // Text literals compare ordinally, so case matters in this stub, whereas Salesforce compares
    // text case-insensitively.
    int? order = literal.ToLowerInvariant() switch
    {
        "null" => value is null ? 0 : 1,
        "true" or "false" => (value == "true").CompareTo(literal.Equals("true", StringComparison.OrdinalIgnoreCase)),
        _ when value is null => null,
        _ when literal[0] == '\'' => string.CompareOrdinal(value, Regex.Replace(literal[1..^1], @"\\(.)", "$1")),
        _ => DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var date)
            ? date.CompareTo(DateTimeOffset.Parse(literal, CultureInfo.InvariantCulture)) : null,
    };
    return op switch { "=" => order == 0, "!=" => order != 0, "<" => order < 0, "<=" => order <= 0, ">" => order > 0, _ => order >= 0 };
}

// The record's attributes and the named fields that it has; X__r.Field names nest under X__r.
JsonObject Answer(string version, string id, IEnumerable<string> names)
{
    var (type, fields) = records[id];
    var answer = new JsonObject
    {
        ["attributes"] = new JsonObject { ["type"] = type, ["url"] = $"/services/data/{version}/sobjects/{type}/{id}" },
    };
    foreach (var group in names.GroupBy(n => n.Contains('.') ? n[..n.IndexOf('.')] : ""))
    {
        if (group.Key != "")
            answer[group.Key] = RelatedId(fields, group.Key) is { } relatedId
                ? Answer(version, relatedId, group.Select(n => n[(group.Key.Length + 1)..]))
                : null;
        else
            foreach (var name in group.Where(fields.ContainsKey))
                answer[name] = fields[name]?.DeepClone();
    }
    return answer;
}
