using System.Text.Json.Serialization;

namespace TeldeLia.Services.Endpoints;

/// <summary>
/// Token counts sent with a usage report.
/// </summary>
public class TokenUsage
{
    [JsonPropertyName("input_tokens")]
    public int InputTokens { get; set; }

    [JsonPropertyName("output_tokens")]
    public int OutputTokens { get; set; }
}
