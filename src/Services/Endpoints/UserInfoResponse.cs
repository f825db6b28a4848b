/*
 * Usage counters from the server: transaction count, effective limit and remaining limit, plus a
 * parallel eval set that the CCMode properties map to through their JSON keys.
 */
using System.Text.Json.Serialization;

namespace TeldeLia.Services.Endpoints;

public class UserInfoResponse
{
    [JsonPropertyName("transaction_count")]
    public int TransactionCount { get; set; }

    [JsonPropertyName("effective_limit")]
    public int EffectiveLimit { get; set; }

    [JsonPropertyName("limit_remaining")]
    public int LimitRemaining { get; set; }

    [JsonPropertyName("eval_used_tokens")]
    public int CCModeUsedTokens { get; set; }

    [JsonPropertyName("eval_effective_limit")]
    public int CCModeEffectiveLimit { get; set; }

    [JsonPropertyName("eval_limit_remaining")]
    public int CCModeLimitRemaining { get; set; }
}
