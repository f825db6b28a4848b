/*
 * Request and response shapes for getting a model reply: a conversation and temperature go in, and
 * the conversation, code changes, error text, elapsed time and token usage come back.
 */
using TeldeLia.Models;

namespace TeldeLia.Services.Endpoints;

public class GetResponseResponse
{
    public LLMConversation[] Conversation { get; set; }
    public IList<CodeChange> CodeChanges { get; set; }
    public string ErrorMessage { get; set; }
    public double ElapsedTime { get; set; }
    public LLMGetResponseResult.TokenUsageInfo TokenUsage { get; set; }
}

public class GetResponseRequest
{
    public LLMConversation[] Conversation { get; set; }
    public double Temperature { get; set; }
}
