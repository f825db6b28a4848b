/*
 * Runs a tool-calling exchange with an OpenRouter endpoint through the OpenAI chat client and
 * collects the code edits the model submits via a "programmer" function tool. GetResponse builds
 * the client from the configured key, model and base URL, maps the incoming conversation to chat
 * messages, and offers the tool at the configured temperature. It then loops, recording each
 * completion's token usage: a Stop ends the loop, tool calls are parsed and passed to UseResult
 * with an empty tool reply added so the model can go on, and any other finish reason throws. The
 * MaxNumberOfLLMCalls setting caps the loop, after which the accumulated messages become text-only
 * log entries.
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
using TeldeLia.Models;
using TeldeLia.Services.Paths;


public sealed class LLMOpenRouter : LLMBase, ILLMModel
{
    public LLMOpenRouter(LLMStatsService statsService, Interfaces.ISettingsService settingsService)
        : base(statsService, settingsService)
    {
    }

    public async Task<Models.LLMGetResponseResult> GetResponse(Models.LLMConversation[] conversation)
    {
        var result = new Models.LLMGetResponseResult();

        this.Log().LogDebug("Enter function");

        {
            var openRouterKey = GetApiKey("OpenRouterKeyName");
            var model = _settingsService.GetSelectedLLMModel().API;

            var client = new OpenAI.Chat.ChatClient(
                model,
                new ApiKeyCredential(openRouterKey),
                new OpenAIClientOptions
                {
                    Endpoint = new Uri(_settingsService.GetSetting<string>("OpenRouterBaseUrl"))
                });

            var messages = new List<ChatMessage>();

            // Only "system", "user" and "assistant" roles are mapped; entries with any other role
            // are dropped without notice.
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

            // The temperature is stored as a double and narrowed to float because
            // ChatCompletionOptions.Temperature is a float.
            double temperature = _settingsService.GetSetting<double>("LLMTemperature");
            var options = new ChatCompletionOptions();
            // This is the only tool offered, and a call to any other function name is answered
            // further down with NotSupportedException.
            options.Tools.Add(programmer);
            options.Temperature = (float)temperature;

            bool conversationGoing;
            int numberOfPrompts = 0;
            // Each pass sends the whole growing message list, so earlier assistant turns and tool
            // replies form part of the next prompt. With MaxNumberOfLLMCalls = 3 and a model that
            // keeps calling tools, the passes end with counts 1, 2 and 3, and the check 3 < 3 then
            // stops the loop, returning the edits collected so far. A setting of 0 or less still
            // allows one pass.
            do
            {
                conversationGoing = false;
                numberOfPrompts++;

                var completion = await client.CompleteChatAsync(messages, options);
                ChatCompletion? chatCompletion = completion.Value;
                
                await _statsService.AccumStats(
                    chatCompletion.Usage.InputTokenCount,
                    chatCompletion.Usage.OutputTokenCount);


                switch (chatCompletion.FinishReason)
                {
                    case OpenAI.Chat.ChatFinishReason.Stop:
                        // conversationGoing was reset to false at the top of the pass, so storing
                        // the final reply here also ends the loop.
                        messages.Add(new AssistantChatMessage(chatCompletion));
                        break;
                    // Throwing here, or in the other error cases below, discards every edit
                    // already gathered in result, because result is returned only after the loop.
                    case OpenAI.Chat.ChatFinishReason.Length:
                        // Token limit exceeded
                        throw new LLMTokenLimitExceededException("Incomplete model output due to MaxTokens parameter or token limit exceeded.");
                    case OpenAI.Chat.ChatFinishReason.ContentFilter:
                        // Content Filter
                        throw new LLMContentFilteredException("Omitted content due to a content filter flag.");
                    case OpenAI.Chat.ChatFinishReason.ToolCalls:
                        // Function Call
                        messages.Add(new AssistantChatMessage(chatCompletion));
                        foreach (var toolCall in chatCompletion.ToolCalls)
                        {
                            if (toolCall.FunctionName == "programmer")
                            {
                                try
                                {
                                    // The arguments are read as a string-to-string map: a missing
                                    // key becomes "", and a number, boolean or object value makes
                                    // Deserialize throw.
                                    var functionArgs = JsonSerializer.Deserialize<Dictionary<string, string>>(toolCall.FunctionArguments);
                                    if (functionArgs != null)
                                    {
                                        var file_path = functionArgs.GetValueOrDefault("file_path", "");
                                        var old_code = functionArgs.GetValueOrDefault("old_code", "");
                                        var new_code = functionArgs.GetValueOrDefault("new_code", "");
                                        var comments = functionArgs.GetValueOrDefault("comments", "");
                                        UseResult(FilePaths.NormalizePath(file_path), old_code, new_code, comments, result.CodeChanges);
                                    }
                                }
                                catch(JsonException)
                                {
                                    // The rethrown exception carries the raw argument text, so the
                                    // offending payload appears in the message.
                                    throw new JsonException($"Error: Invalid JSON function_args {toolCall.FunctionArguments}");
                                }
                                // Every handled call gets an empty tool reply under its id, which
                                // lets the next request continue the conversation after the tool
                                // calls.
                                messages.Add(new ToolChatMessage(toolCall.Id, ""));
                            }
                            else
                            {
                                throw new NotSupportedException();
                            }
                        }
                        // Continuing gives the model a further pass, in which it can submit more
                        // edits or end with Stop.
                        conversationGoing = true;  // Loop must continue
                        break;
                    case OpenAI.Chat.ChatFinishReason.FunctionCall:
                        throw new LLMDeprecatedException("Deprecated in favor of tool calls.");
                    default:
                        throw new NotSupportedException(chatCompletion.FinishReason.ToString());
                }
                chatCompletion = null;
            } while (conversationGoing && numberOfPrompts < _settingsService.GetSetting<int>("MaxNumberOfLLMCalls"));

            // Conversations for the log.
            foreach (ChatMessage message in messages)
            {
                // The ToolChatMessage entries added above match none of these cases and are logged
                // as "unknown"; since their only content is empty, they appear with empty text.
                string role = message switch
                {
                    SystemChatMessage => "system",
                    AssistantChatMessage => "assistant",
                    UserChatMessage => "user",
                    _ => "unknown"
                };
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

    /// <summary>
    /// The parameter names here are the keys GetResponse reads from the arguments. The schema sets
    /// neither additionalProperties nor strict mode, so extra keys may arrive, and they are ignored
    /// because only these four are read.
    /// </summary>
    private static readonly ChatTool programmer = ChatTool.CreateFunctionTool(
                functionName: "programmer",
                functionDescription: "Modify software source code",
                functionParameters: BinaryData.FromString(
    """
    {
        "type": "object",
        "properties": {
            "file_path": { "type": "string", "description": "File path, e.g. main.py" },
            "old_code": { "type": "string", "description": "Old source code whole line snippet"},
            "new_code": { "type": "string", "description": "New source code whole line snippet with correct indentation" },
            "comments": { "type": "string", "description": "Comments where helpful" }
        },
        "required": [ "file_path", "old_code", "new_code", "comments" ]
    }
    """));

}
