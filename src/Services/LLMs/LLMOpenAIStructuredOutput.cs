/*
 * Sends a conversation to an OpenAI-compatible chat endpoint in one call and turns the structured
 * JSON reply into code changes. GetResponse reads the API key through an environment variable
 * named in settings and builds a chat client for the selected model and base URL. It converts the
 * role-tagged conversation into chat messages, requests a strict JSON-schema response, and records
 * token usage with the stats service. Each non-empty text part of the reply is deserialized into a
 * CodeChange with a normalized file name. All messages, including the reply, are then flattened
 * into text-only entries for the log.
 */
namespace TeldeLia.Services.LLMs;

using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media.Imaging;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Windows.Graphics;
using OpenAI;
using OpenAI.Chat;
using System.ClientModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Schema;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json.Nodes;

public sealed class LLMOpenAIStructuredOutput : LLMBase, ILLMModel
{
    public LLMOpenAIStructuredOutput(LLMStatsService statsService, Interfaces.ISettingsService settingsService)
        : base(statsService, settingsService)
    {
    }

    public async Task<Models.LLMGetResponseResult> GetResponse(Models.LLMConversation[] conversation)
    {
        var result = new Models.LLMGetResponseResult();

        this.Log().LogDebug("Enter function");

        {
            // The setting holds the name of an environment variable, not the key itself, and the
            // key is read from that variable; a null, empty or whitespace value throws
            // ArgumentException before any client or request is created.
            string? openAIKey = Environment.GetEnvironmentVariable(_settingsService.GetSetting<string>("OpenAiKeyName"));
            ArgumentException.ThrowIfNullOrWhiteSpace(openAIKey);

            var client = new OpenAI.Chat.ChatClient(
                _settingsService.GetSelectedLLMModel().API,
                new ApiKeyCredential(openAIKey),
                new OpenAIClientOptions { Endpoint = new Uri(_settingsService.GetSetting<string>("OpenAiBaseUrl")) });

            List<ChatMessage> messages = new List<ChatMessage>();

            // Only "system", "user" and "assistant" roles are mapped; entries with any other role
            // are dropped silently and never reach the model.
            foreach (var message in conversation)
            {
                switch (message.Role)
                {
                    case "system":
                        messages.Add(new SystemChatMessage(message.Content));
                        break;
                    case "user":
                        messages.Add(new UserChatMessage(message.Content));
                        break;
                    case "assistant":
                        messages.Add(new AssistantChatMessage(message.Content));
                        break;
                    default:
                        break;
                }
            }

            // With strict mode the model must return one object holding exactly these four string
            // fields; their names must line up with the members of CodeChange, because the default
            // JsonSerializer matching used below is case-sensitive.
            ChatCompletionOptions options = new ChatCompletionOptions()
            {
                ResponseFormat = ChatResponseFormat.CreateJsonSchemaFormat(
                    jsonSchemaFormatName: "programmer",
                    jsonSchema: BinaryData.FromString(
                        """
                        {
                            "type": "object",
                            "properties": {
                                "FileName": { "type": "string" },
                                "OldCode": { "type": "string" },
                                "NewCode": { "type": "string" },
                                "Comments": { "type": "string" }
                            },
                            "required": ["FileName", "OldCode", "NewCode", "Comments"],
                            "additionalProperties": false
                        }
                        """
                        ),
                        jsonSchemaIsStrict: true
                        )
            };

            // Exactly one request is made here, with no tool loop, so the whole answer has to
            // arrive in this single completion.
            ClientResult<ChatCompletion> completion = await client.CompleteChatAsync(messages, options);
            ChatCompletion chatCompletion = completion.Value;

            await _statsService.AccumStats(
                chatCompletion.Usage.InputTokenCount,
                chatCompletion.Usage.OutputTokenCount);

            // The reply is appended to the outgoing message list only so that it shows up in the
            // conversation log built below.
            messages.Add(new AssistantChatMessage(chatCompletion));
            foreach (var part in chatCompletion.Content)
            {
                // Each non-empty text part is parsed on its own; text that is not valid JSON makes
                // Deserialize throw a JsonException that leaves this method, while a JSON null
                // literal yields null and is skipped.
                if (part.Kind == ChatMessageContentPartKind.Text && !part.Text.IsNullOrEmpty())
                {
                    // Parse the JSON content into CodeChange object
                    var codeChange = JsonSerializer.Deserialize<Models.CodeChange>(part.Text);
                    if (codeChange != null)
                    {
                        // Normalize the file path using FilePaths class
                        codeChange = codeChange with { FileName = Services.Paths.FilePaths.NormalizePath(codeChange.FileName) };
                        result.CodeChanges.Add(codeChange);
                    }
                }
            }

            // Conversations for the log.
            foreach (ChatMessage message in messages)
            {
                string role = message switch
                {
                    SystemChatMessage => "system",
                    AssistantChatMessage => "assistant",
                    UserChatMessage => "user",
                    _ => "unknown"
                };
                // Only text parts are concatenated, with no separator, so non-text content is left
                // out of the logged entry.
                var builder = new StringBuilder();
                foreach (var part in message.Content)
                {
                    if (part.Kind == ChatMessageContentPartKind.Text && !part.Text.IsNullOrEmpty())
                        builder.Append(part.Text);
                }
                result.Conversation.Add(new Models.LLMConversation(role, builder.ToString()));
            }
        }

        return result;
    }

}
