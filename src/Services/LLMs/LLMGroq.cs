/*
 * Sends a conversation to a Groq endpoint through the OpenAI chat client and offers the model one
 * "programmer" function tool for proposing source edits. While the model answers with tool calls,
 * each call's arguments are handed to UseResult, which gathers code changes into the result, and
 * the model is told "success" and asked again. The MaxNumberOfLLMCalls setting caps the number of
 * requests. Token usage from every completion goes to the stats service. The final message list is
 * flattened back into LLMConversation entries.
 */
using Anthropic;

using System.Runtime.Loader;

using System.Linq;
using System.Text;
using Microsoft.UI.Text;
using Microsoft.Extensions.Logging;
using Uno.Extensions;
using TeldeLia.Services.Paths;
using System.Text.Json;

using OpenAI;
using OpenAI.Chat;
using TeldeLia.Models;


namespace TeldeLia.Services.LLMs;

public sealed class LLMGroq : LLMBase, ILLMModel
{
    public LLMGroq(LLMStatsService statsService, Interfaces.ISettingsService settingsService)
        : base(statsService, settingsService)
    {
    }

    // defintion of the programmer chat tool that we will use
    static readonly ChatTool programmer = ChatTool.CreateFunctionTool(functionName: "programmer", functionDescription: "Modify software source code",
    functionParameters: BinaryData.FromString(
    "{\r\n" +
    "    \"type\": \"object\",\r\n" +
    "    \"properties\": {\r\n" +
    "        \"file_path\": { \"type\": \"string\", \"description\": \"File path, e.g. main.py\" },\r\n" +
    "        \"old_code\": { \"type\": \"string\", \"description\": \"Old source code whole line snippet\"},\r\n" +
    "        \"new_code\": { \"type\": \"string\", \"description\": \"New source code whole line snippet with correct indentation\" },\r\n" +
    "        \"comments\": { \"type\": \"string\", \"description\": \"Comments where helpful\" }\r\n" +
    "    },\r\n" +
    "    \"required\": [ \"file_path\", \"old_code\", \"new_code\", \"comments\" ]\r\n" +
    "}"
    ));


    /// <summary>
    /// Returns a single result whose CodeChanges fill up across all tool-call rounds and whose
    /// Conversation is built only once, at the end.
    /// </summary>
    public async Task<LLMGetResponseResult> GetResponse(LLMConversation[] conversation)
    {
        var result = new LLMGetResponseResult();

        this.Log().LogDebug("Enter function");
        

        // instantiate chat client with key
        var api_key = GetApiKey("GroqKeyName");
        var endpoint = _settingsService.GetSetting<string>("GroqBaseUrl");

        // The model name comes from the selected model's API field, and the GroqBaseUrl setting
        // must be an absolute URI or the Uri constructor throws.
        ChatClient client = new(model: _settingsService.GetSelectedLLMModel().API, credential: new System.ClientModel.ApiKeyCredential(api_key), options: new OpenAIClientOptions { Endpoint = new Uri(endpoint) });
                

        List<ChatMessage> messages = new();

        // put the conversation into the chat message format
        foreach (LLMConversation item in conversation)
        {
            switch (item.Role)
            {
                case "system":
                    messages.Add(new SystemChatMessage(item.Content));
                    break;

                case "user":
                    messages.Add(new UserChatMessage(item.Content));
                    break;

                case "assistant":
                    messages.Add(new AssistantChatMessage(item.Content));
                    break;

                // Any other role, such as a stored tool message, is dropped and never reaches the
                // model.
                default:
                    break;
            };
        }

        var temperature = _settingsService.GetSetting<double>("LLMTemperature");

        ChatCompletionOptions options = new()
        {
            Tools = { programmer },
            Temperature = (float)temperature
        };



        // Counts requests so far and is checked after each completion against MaxNumberOfLLMCalls.
        var numIter = 0;
        while (true)
        {
            // Only the ToolCalls branch sets this, so every other finish reason ends the loop or
            // throws.
            var recall = false;
            numIter++;

            ChatCompletion completion = await client.CompleteChatAsync(messages, options);
            
            // Usage is recorded before the finish reason is checked, so calls that then throw are
            // still counted.
            await _statsService.AccumStats(completion.Usage.InputTokenCount, completion.Usage.OutputTokenCount);

            switch (completion.FinishReason)
            {
                case ChatFinishReason.Stop:
                    {
                        // Keeping the final reply makes it appear in the returned conversation.
                        messages.Add(new AssistantChatMessage(completion));
                        break;
                    }
                case ChatFinishReason.Length:
                    throw new LLMTokenLimitExceededException("Incomplete model output due to MaxTokens parameter or token limit exceeded.");

                case ChatFinishReason.ContentFilter:
                    throw new LLMContentFilteredException("Omitted content due to a content filter flag.");

                case ChatFinishReason.ToolCalls:
                    {
                        // The assistant message carrying the tool calls must come before their
                        // ToolChatMessage replies, which are matched by call id.
                        messages.Add(new AssistantChatMessage(completion));


                        foreach (var tool_call in completion.ToolCalls)
                        {
                            if (tool_call.FunctionName == "programmer")
                            {
                                try
                                {
                                    // Arguments must be a flat JSON object of string values; a
                                    // number or nested object throws JsonException, which is
                                    // rethrown with the raw argument text.
                                    var arguments = JsonSerializer.Deserialize<Dictionary<string, string>>(tool_call.FunctionArguments);

                                    if (arguments is not null)
                                    {
                                        // A missing key becomes an empty string instead of an
                                        // error.
                                        var file_path = arguments.GetValueOrDefault("file_path", "");
                                        var old_code = arguments.GetValueOrDefault("old_code", "");
                                        var new_code = arguments.GetValueOrDefault("new_code", "");
                                        var comments = arguments.GetValueOrDefault("comments", "");

                                        UseResult(
                                                FilePaths.NormalizePath(file_path),
                                                old_code,
                                                new_code,
                                                comments,
                                                result.CodeChanges);
                                    }
                                }
                                catch (JsonException)
                                {
                                    throw new JsonException($"Error: Invalid JSON function_args {tool_call.FunctionArguments}");
                                }

                                // Every programmer call is answered "success", including when the
                                // arguments were JSON null and nothing was applied.
                                messages.Add(new ToolChatMessage(tool_call.Id, "success"));
                            }
                            else
                            {
                                // A call to any other tool name aborts the whole response.
                                throw new NotSupportedException();
                            }
                        }

                        recall = true;
                        break;
                    }
                case ChatFinishReason.FunctionCall:
                    throw new LLMDeprecatedException("Deprecated in favor of tool calls.");

                default:
                    throw new NotSupportedException(completion.FinishReason.ToString());
            };

            completion = null;

            // With a limit of 3, tool calls after requests 1 and 2 loop again, but tool calls
            // after request 3 exit, so the last "success" replies are never sent to the model.
            if (recall && (numIter < _settingsService.GetSetting<int>("MaxNumberOfLLMCalls")))
                continue;


            foreach (var message in messages)
            {
                // ToolChatMessage matches none of these cases, so tool replies come back with role
                // "unknown" and content "success".
                var role = message switch
                {
                    SystemChatMessage => "system",
                    AssistantChatMessage => "assistant",
                    UserChatMessage => "user",
                    _ => "unknown"
                };

                var content = new StringBuilder();

                foreach (var part in message.Content)
                {
                    // Non-empty text parts are joined with no separator. An assistant turn that
                    // held only tool calls therefore yields empty content.
                    if (part.Kind == ChatMessageContentPartKind.Text && !part.Text.IsNullOrEmpty())
                    {
                        content.Append(part.Text);
                    }
                }

                result.Conversation.Add(new LLMConversation(role, content.ToString()));
            };



            // The return sits inside the loop, so the method leaves the loop only here or through
            // an exception.
            return result;
        }
    }
}
