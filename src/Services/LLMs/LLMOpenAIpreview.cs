/*
 * Sends one chat request without system messages, a response schema or tools, and returns the
 * conversation with the model's reply appended. Only a Stop finish is accepted. result.CodeChanges
 * is never filled here, so callers get back only the history.
 */
using OpenAI;
using OpenAI.Assistants;
using OpenAI.Chat;
using System.ClientModel;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.Extensions.Logging;
using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using Uno.Extensions;
using System.Text.Json;

namespace TeldeLia.Services.LLMs;

public sealed class LLMOpenAIpreview : LLMBase, ILLMModel
{
    public LLMOpenAIpreview(LLMStatsService statsService, ISettingsService userSettingsService) : base(statsService, userSettingsService)
    {
    }

    public async Task<LLMGetResponseResult> GetResponse(LLMConversation[] conversation)
    {
        this.Log().LogDebug("Enter function");

        LLMGetResponseResult result = new();

        string apiKey = GetApiKey("OpenAiKeyName");

        ChatClient client = new ChatClient(_settingsService.GetSelectedLLMModel().API, new ApiKeyCredential(apiKey), new OpenAIClientOptions { Endpoint = new Uri(_settingsService.GetSetting<string>("OpenAiBaseUrl")) });

        List<ChatMessage> messages = [];

        // Add conversation
        foreach (var message in conversation.Where(m => m.Role != "system"))
        {
            switch (message.Role)
            {             
                case "user":
                    messages.Add(new UserChatMessage(message.Content));
                    break;
                case "assistant":
                    messages.Add(new AssistantChatMessage(message.Content));
                    break;
            }
        }

        // Model configuration
        // Fixed at 1. The LLMTemperature setting is not consulted here.
        var requestOptions = new ChatCompletionOptions()
        {
            Temperature = 1
        };

        // A single request with no loop; with no ResponseFormat the reply is free text.
        ChatCompletion completion = await client.CompleteChatAsync(messages, requestOptions);

        // Usage is recorded before the finish reason is checked, so failed completions still
        // count.
        await _statsService.AccumStats(completion.Usage.InputTokenCount, completion.Usage.OutputTokenCount);

        switch (completion.FinishReason)
        {
            case ChatFinishReason.Stop:
                messages.Add(new AssistantChatMessage(completion));
                break;
            case ChatFinishReason.Length:
                throw new LLMTokenLimitExceededException(
                    "Incomplete model output due to MaxTokens parameter or token limit exceeded.");

            case ChatFinishReason.ContentFilter:
                throw new LLMContentFilteredException("Omitted content due to a content filter flag.");

            // Tool calls and any other finish reason throw, carrying the reason's name.
            default:
                throw new NotSupportedException(completion.FinishReason.ToString());
        }

        foreach (var message in messages)
        {
            // System messages never reach this list, so "unknown" covers only other message types.
            string messageRole = message switch
            {
                AssistantChatMessage => "assistant",
                UserChatMessage => "user",
                _ => "unknown"
            };

            StringBuilder stringBuilder = new StringBuilder();
            foreach (var part in message.Content)
            {
                if (part.Kind == ChatMessageContentPartKind.Text && !part.Text.IsNullOrEmpty())
                {
                    stringBuilder.Append(part.Text);
                }
            }
            // Input messages come first, followed by the single assistant reply.
            result.Conversation.Add(new LLMConversation(messageRole, stringBuilder.ToString()));
        }
        return result;
    }
}
