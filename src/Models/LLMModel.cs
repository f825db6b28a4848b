namespace TeldeLia.Models;

/// <summary>
/// One entry of the model list. API is the provider's model id, Code picks the provider (the key
/// of its ILLMModel service) and ApiKeySettingKey names the setting holding the API key's
/// environment variable name.
/// </summary>
public record LLMModel(string API, string Code, string ApiKeySettingKey, int MaxInTokens, double CostPerInToken, double CostPerOutToken);

public record LLMConversation(string Role, string Content);

/// <summary>
/// What a provider returns; CC mode fills it straight from the backend's JSON reply.
/// </summary>
public class LLMGetResponseResult
{
    public List<LLMConversation> Conversation { get; set; } = [];
    public IList<CodeChange> CodeChanges { get; set; } = [];
    public string? ErrorMessage { get; set; }
    public TimeSpan ElapsedTime { get; set; }
    public TokenUsageInfo TokenUsage { get; set; } = new();

    public class TokenUsageInfo
    {
        public int InputTokens { get; set; }
        public int OutputTokens { get; set; }
    }
}
