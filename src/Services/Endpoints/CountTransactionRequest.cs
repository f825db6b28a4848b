/*
 * JSON body reporting a transaction count, its token usage, an eval flag and the app version; the
 * eval flag's C# name differs from its JSON key.
 */
using System.Text.Json.Serialization;

namespace TeldeLia.Services.Endpoints;

public class CountTransactionRequest
{
    [JsonPropertyName("transaction_count")]
    public int TransactionCount { get; set; }

    [JsonPropertyName("token_usage")]
    public TokenUsage TokenUsage { get; set; }

    [JsonPropertyName("is_eval_transaction")]
    public bool IsCCModeTransaction { get; set; }

    [JsonPropertyName("app_version")]
    public string AppVersion { get; set; }
}
