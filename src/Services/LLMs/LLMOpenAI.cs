/*
 * Sends a conversation to an OpenAI-compatible chat endpoint and turns the model's replies into
 * code changes plus a flattened copy of the message history. The reply is constrained by a strict
 * JSON schema whose codeChanges entries are handed to UseResult, while replies that end in tool
 * calls are answered with empty tool messages and the request is repeated. Token usage is
 * accumulated after every request. The loop stops when a reply is not a tool call or when the
 * setting MaxNumberOfLLMCalls is reached, and only then is the history copied into the result.
 */
using System.ClientModel;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using OpenAI;
using OpenAI.Chat;
using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.Paths;
using Uno.Extensions;

namespace TeldeLia.Services.LLMs;

public sealed class LLMOpenAI : LLMBase, ILLMModel
{
    public LLMOpenAI(LLMStatsService statsService, ISettingsService settingsService) : base(statsService, settingsService)
    {
    }

    public async Task<LLMGetResponseResult> GetResponse(LLMConversation[] conversation)
    {
        this.Log().LogDebug("Enter function");

        LLMGetResponseResult result = new();

        string apiKey = GetApiKey("OpenAiKeyName");

        // The model comes from the selected model's API value and the endpoint from the
        // OpenAiBaseUrl setting; new Uri throws if that setting is null or not a valid absolute
        // URI.
        ChatClient client = new ChatClient(_settingsService.GetSelectedLLMModel().API, new ApiKeyCredential(apiKey), new OpenAIClientOptions { Endpoint = new Uri(_settingsService.GetSetting<string>("OpenAiBaseUrl")) });

        List<ChatMessage> messages = [];

        // Add conversation
        foreach (var message in conversation)
        {
            // Roles other than system, user and assistant fall through the switch and are dropped
            // without error.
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
            }
        }

        // Model configuration
        double temperature = _settingsService.GetSetting<double>("LLMTemperature");
        // The strict schema format forces the reply into the codeChanges/final_answer shape that
        // the Stop branch parses; the double setting is narrowed to float.
        var requestOptions = new ChatCompletionOptions()
        {
            ResponseFormat = CreateChatResponseFormat(),
            Temperature = (float)temperature
        };

        // Counts round trips to the model so the exit check below can cap them.
        int NumberOfLLMCalls = 0;

        while (true)
        {
            // Reset on every pass; only the ToolCalls branch sets it, so any other finish reason
            // ends the loop or throws.
            bool shouldContinue = false;

            NumberOfLLMCalls++;
            // The whole accumulated list is sent each time, including earlier assistant and tool
            // messages.
            ChatCompletion completion = await client.CompleteChatAsync(messages, requestOptions);

            // Usage is recorded before the finish reason is checked, so requests that then throw
            // are still counted.
            await _statsService.AccumStats(completion.Usage.InputTokenCount, completion.Usage.OutputTokenCount);

            switch (completion.FinishReason)
            {              
                case ChatFinishReason.Stop:
                    // Appending the reply keeps it in the history that is copied into
                    // result.Conversation.
                    messages.Add(new AssistantChatMessage(completion));
                    var content = completion.Content;
                    foreach (ChatMessageContentPart part in content)
                    {
                        // Each content part is parsed on its own as a complete JSON document.
                        var json = part.Text;
                        try
                        {
                            using (var jsonDoc = JsonDocument.Parse(json))
                            {
                                // Accessing root element
                                JsonElement root = jsonDoc.RootElement;
                                // GetProperty throws KeyNotFoundException when a property is
                                // absent, and EnumerateArray throws InvalidOperationException if
                                // codeChanges is not an array; only parse failures reach the
                                // JsonException handler below. final_answer is not read here and
                                // survives only in the history text.
                                root = root.GetProperty("codeChanges");
                                foreach (JsonElement item in root.EnumerateArray())
                                {
                                    root = item.GetProperty("file_path");
                                    // ToString on a string element yields its unquoted value.
                                    var file_path = root.ToString();
                                    root = item.GetProperty("old_code");
                                    var old_code = root.ToString();
                                    root = item.GetProperty("new_code");
                                    var new_code = root.ToString();
                                    root = item.GetProperty("comments");
                                    var comments = root.ToString();

                                    // The path is normalized here, unlike the tool-call path,
                                    // which passes file_path unchanged.
                                    UseResult(file_path.NormalizePath(), old_code, new_code, comments, result.CodeChanges);
                                }
                            }
                        }
                        catch (JsonException)
                        {
                            // The parser's message and position are replaced by a fixed text and
                            // not kept as an inner exception.
                            throw new JsonException("Error: Invalid JSON properties");
                        }
                    }
                    break;
                // Throwing leaves the loop, so changes gathered from earlier passes are not
                // returned.
                case ChatFinishReason.Length:
                    throw new LLMTokenLimitExceededException(
                        "Incomplete model output due to MaxTokens parameter or token limit exceeded.");

                case ChatFinishReason.ContentFilter:
                    throw new LLMContentFilteredException("Omitted content due to a content filter flag.");
                   
                case ChatFinishReason.ToolCalls:
                    // First, add the assistant message with tool calls to the conversation history.
                    messages.Add(new AssistantChatMessage(completion));

                    // Then, add a new tool message for each tool call that is resolved.
                    foreach (ChatToolCall toolCall in completion.ToolCalls)
                    {
                        // Any tool name other than "programmer" throws and aborts the whole
                        // request.
                        if (toolCall.FunctionName == "programmer")
                        {
                            try 
                            { 
                                // Arguments must be a flat object of string values; a number,
                                // object or null value makes deserialization throw. Missing keys
                                // become empty strings.
                                var programmerArguments = JsonSerializer.Deserialize<Dictionary<string, string>>(toolCall.FunctionArguments);
                                if (programmerArguments != null)
                                {
                                    var file_path = programmerArguments.GetValueOrDefault("file_path", "");
                                    var old_code = programmerArguments.GetValueOrDefault("old_code", "");
                                    var new_code = programmerArguments.GetValueOrDefault("new_code", "");
                                    var comments = programmerArguments.GetValueOrDefault("comments", "");

                                    UseResult(file_path, old_code, new_code, comments, result.CodeChanges);
                                }
                            }
                            catch (JsonException)
                            {
                                throw new JsonException($"Error: Invalid JSON function_args {toolCall.FunctionArguments}");
                            }
                          
                            // An empty tool reply tagged with the call id gives the next request a
                            // tool message answering each call.
                            messages.Add(new ToolChatMessage(toolCall.Id, $""));
                        }
                        else
                        {
                            // Handle other unexpected calls.
                            throw new NotSupportedException();
                        }
                    }
                    // Set the flag to continue iteration in the loop.
                    shouldContinue = true;
                    break;
                case ChatFinishReason.FunctionCall:
                    throw new LLMDeprecatedException("Deprecated in favor of tool calls.");
                    
                default:
                    throw new NotSupportedException(completion.FinishReason.ToString());
            }

            // Exit loop
            completion = null;
            // With MaxNumberOfLLMCalls = 3, calls one and two ending in ToolCalls loop again and
            // call three exits even if it asks for more tools; a value of 0 or less exits after
            // the first call.
            if (!shouldContinue || NumberOfLLMCalls >= _settingsService.GetSetting<int>("MaxNumberOfLLMCalls"))
            {
                foreach (var message in messages)
                {
                    // ToolChatMessage entries have no arm and are recorded with the role
                    // "unknown".
                    string messageRole = message switch
                    {
                        SystemChatMessage => "system",
                        AssistantChatMessage => "assistant",
                        UserChatMessage => "user",
                        _ => "unknown"
                    };
                    StringBuilder stringBuilder = new StringBuilder();
                    foreach (var part in message.Content)
                    {
                        // Non-empty text parts are joined with no separator; an assistant message
                        // holding only tool calls becomes an empty string.
                        if (part.Kind == ChatMessageContentPartKind.Text && !part.Text.IsNullOrEmpty())
                        {
                            stringBuilder.Append(part.Text);
                        }
                    }
                    // The list was seeded from the input, so the result repeats the caller's
                    // messages before the new ones.
                    result.Conversation.Add(new LLMConversation(messageRole, stringBuilder.ToString()));
                }
                break;
            }
        }
        return result;
    }

    private static ChatResponseFormat CreateChatResponseFormat()
    {
        // Defines an object with a required codeChanges array, each item holding four required
        // strings, and a required final_answer string; strict mode and additionalProperties false
        // reject extra keys.
        return ChatResponseFormat.CreateJsonSchemaFormat(
            jsonSchemaFormatName: "programmer",
            jsonSchema: BinaryData.FromBytes("""
	{
	"type": "object",
	"properties": {
	    "codeChanges": {
	            "type": "array",
	            "items": {
	                    "type": "object",
	                    "properties": {
	                        "file_path": { "type": "string", "description": "File path, e.g. main.py" },
	                        "old_code": { "type": "string", "description": "Old source code whole line snippet"},
	                        "new_code": { "type": "string", "description": "New source code whole line snippet with correct indentation" },
	                        "comments": { "type": "string", "description": "Comments where helpful" }
	                    },
	                    "required": [ "file_path", "old_code", "new_code", "comments" ],
	                    "additionalProperties": false
	            }
	        },
	    "final_answer": { "type": "string", "description": "Full text description about code changes" }
	    },
	"required": [ "codeChanges", "final_answer" ],
	"additionalProperties": false
	}
	"""u8.ToArray()),
            jsonSchemaIsStrict: true
        );
    }

    private static readonly ChatTool programmer = ChatTool.CreateFunctionTool(
        functionName: "programmer",
        functionDescription: "Modify software source code",
        functionParameters: BinaryData.FromString("""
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
	""")
    );

}
