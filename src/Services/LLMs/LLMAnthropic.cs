/*
 * Sends a conversation to Anthropic and keeps calling while the model uses the programmer tool.
 * Each response's token usage is added to the stats service and to the result. Each tool call runs
 * through ProgrammerService, and its Programmer goes to UseResult, which fills result.CodeChanges.
 * The tool results are then sent back on the next request, and assistant text from every response
 * is appended to a copy of the incoming conversation.
 */
using Anthropic;
using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using Microsoft.Extensions.Logging;
using System.Text.Json;
namespace TeldeLia.Services.LLMs;

public sealed class LLMAnthropic : LLMBase, ILLMModel
{
    private readonly ILogger<LLMAnthropic> _logger;

    public LLMAnthropic(
        LLMStatsService statsService,
        ISettingsService settingsService,
        ILogger<LLMAnthropic> logger) : base(statsService, settingsService)
    {
        _logger = logger;
    }

    public async Task<LLMGetResponseResult> GetResponse(LLMConversation[] conversation)
    {
        var result = new LLMGetResponseResult();

        _logger.LogDebug("anth: Enter function");

        var apiKey = GetApiKey("AnthropicKeyName");
        // The client is created outside the try, so a failure here skips the finally; once it is
        // built, it is disposed on every exit, including exceptions.
        var client = new AnthropicClient(apiKey, new Uri(_settingsService.GetSetting<string>("AnthropicBaseUrl")));
        try
        {
            // One service instance both defines the tools offered to the model and runs them, and
            // it is passed again when the tool results are built.
            var service = new ProgrammerService();
            var tools = service.AsTools().AsAnthropicTools();

            var messages = new List<Anthropic.Message>();
            var systemPrompt = string.Empty;
            // Only system and user items reach the request; a later system item overwrites an
            // earlier one, and any other role, such as earlier assistant turns, is dropped.
            foreach (var item in conversation)
            {
                if (item.Role == "system") { systemPrompt = item.Content; }
                else if (item.Role == "user") { messages.Add(new() { Role = MessageRole.User, Content = item.Content }); }
            }
            int count = 0;
            result.Conversation = new(conversation); // start with new copy of the incoming conversation
            bool requiresAction;
            // The loop runs at least once, even if MaxNumberOfLLMCalls is zero; with the limit at
            // 3, the third response leaves count at 3 and the loop ends even if that response
            // asked for tools.
            do
            {
                requiresAction = false;
                var response = await client.CreateMessageAsync(
                    model: _settingsService.GetSelectedLLMModel()!.API!, // this is the model id of the called LLM
                    messages: messages,
                    maxTokens: 4096,
                    system: systemPrompt,
                    temperature: _settingsService.GetSetting<double>("LLMTemperature"),
                    toolChoice: new() { Type = ToolChoiceType.Auto },
                    tools: tools);

                ArgumentNullException.ThrowIfNull(response, nameof(response));

                // The count++ inside this message is the loop's only counter step; the
                // interpolated string is built before the call whatever the log level, so removing
                // this line removes the call limit.
                _logger.LogDebug($"Response (Step {count++}):\n===========================\n{JsonSerializer.Serialize(response)}\n===========================\n");
                if (response.Usage != null)
                {
                    await _statsService.AccumStats(response.Usage.InputTokens, response.Usage.OutputTokens);
                    result.TokenUsage.InputTokens += response.Usage.InputTokens;
                    result.TokenUsage.OutputTokens += response.Usage.OutputTokens;
                }

                _logger.LogDebug("Anthropic response: {Response}", JsonSerializer.Serialize(response));

                messages.Add(response.AsRequestMessage());
                var toolUses = response.Content.Value2.Where(x => x.IsToolUse).Select(x => x.ToolUse).ToList();
                foreach (var toolUse in toolUses)
                {
                    _logger.LogDebug("Anthropic - Is ToolUseBlock");
                    var toolResult = await service.CallAsync(toolUse.Name, toolUse.Input.AsJson());

                    // Case-insensitive matching lets the tool's JSON fill the Programmer
                    // properties whatever their casing; a JSON null yields null, and that block is
                    // skipped without setting requiresAction.
                    var programmer = JsonSerializer.Deserialize<Programmer>(toolResult, new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true
                    });

                    if (programmer is not null)
                    {
                        UseResult(
                            programmer.FilePath!,
                            programmer.OldCode!,
                            programmer.NewCode!,
                            programmer.Comments!,
                            result.CodeChanges);

                        requiresAction = true;
                    }
                }
                if (toolUses.Any())
                {
                    messages.Add(await AnthropicHelper.AsToolCallFixed(toolUses, service));
                }
                foreach (var textResponse in response.Content.Value2.Where(x => x.IsText))
                {
                    result.Conversation.Add(new("assistant", textResponse.Text.Text));
                }
            } while (requiresAction && count < _settingsService.GetSetting<int>("MaxNumberOfLLMCalls"));

            return result;
        }
        finally
        {
            client?.Dispose();
        }
    }
}
