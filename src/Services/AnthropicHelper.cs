/*
 * Runs each tool request from a model reply through the given ProgrammerService and packs every
 * result, keyed by its tool-use id, into one user-role message to send back.
 */
using Anthropic;
using TeldeLia.Services.LLMs;

namespace TeldeLia.Services;

public static class AnthropicHelper
{
    public static async Task<Message> AsToolCallFixed(this IEnumerable<ToolUseBlock> toolUses, ProgrammerService service)
    {
        List<Block> toolResults = new();

        foreach (var toolUse in toolUses)
        {
            // Null entries are skipped, so the message may hold fewer results than there were
            // requests, or none.
            if (toolUse is not null)
            {
                var toolResult = await service.CallAsync(toolUse.Name, toolUse.Input.AsJson());

                toolResults.Add(new ToolResultBlock()
                {
                    ToolUseId = toolUse.Id,
                    Content = toolResult
                });
            }
        }

        return new Message
        {
            Role = MessageRole.User,
            Content = toolResults
        };
    }
} 
