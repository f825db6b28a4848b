/*
 * Keeps running totals of input and output tokens and a step count across model calls, raising
 * OnUpdateStep whenever the step changes or is reset. FinalizeStats prices the totals with the
 * selected model's per-token costs and writes one formatted line through File.Utils.LogToFile to
 * the path in StatHistoryPath. It does not clear the totals, so ResetAccumulator starts a new run.
 */
using System.Text;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.File;
using Microsoft.Extensions.Logging;
using System.Globalization;

namespace TeldeLia.Services;

public class LLMStatsService
{
    private readonly ISettingsService _settings;
    private readonly ILogger<LLMStatsService> _logger;
    private int inTokens;
    private int outTokens;
    public event Action<int>? OnUpdateStep;

    private int _currentStep;

    public int CurrentStep => _currentStep;

    public LLMStatsService(
        ISettingsService settings,
        ILogger<LLMStatsService> logger)
    {
        _settings = settings;
        _logger = logger;

        ResetAccumulator();
    }

    public void ResetAccumulator()
    {
        inTokens = 0;
        outTokens = 0;
        _currentStep = 0;
        OnUpdateStep?.Invoke(_currentStep);
    }

    /// <summary>
    /// Each call counts as one step: calls with 100/20 and 50/10 tokens leave 150 in, 30 out, step
    /// 2.
    /// </summary>
    public async Task AccumStats(
        int inputTokens,
        int outputTokens
    )
    {
        inTokens += inputTokens;
        outTokens += outputTokens;
        _currentStep++; // Increment current step
        OnUpdateStep?.Invoke(_currentStep);
        _logger.LogDebug("Updated totals - Total input tokens: {TotalInputTokens}, Total output tokens: {TotalOutputTokens}, Current Step: {CurrentStep}",
            inTokens, outTokens, _currentStep);
    }

    public async Task FinalizeStats()
    {
        var selectedModel = _settings.GetSelectedLLMModel();
        ArgumentNullException.ThrowIfNull(selectedModel);

        var inCost = inTokens * selectedModel.CostPerInToken;
        var outCost = outTokens * selectedModel.CostPerOutToken;
        var totalCost = inCost + outCost;
        var stat = new StringBuilder();
        // Argument 0, the model's API name, is printed last, left-aligned in 20 characters; the
        // step uses width 2, the costs three decimals and the total two.
        stat.AppendFormat(
                CultureInfo.InvariantCulture,
                "Steps:{1,2}  In:{2,8} (${3,8:F3})  Out:{4,8} (${5,8:F3}){6}  {0,-20}",
                selectedModel.API,
                _currentStep,
                inTokens,
                inCost,
                outTokens,
                outCost,
                $"  Total: ${totalCost:F2}"
        );

        await File.Utils.LogToFile(stat.ToString(), _settings.GetSetting<string>("StatHistoryPath"), false);
    }
}
