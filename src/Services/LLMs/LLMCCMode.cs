/*
 * Sends a conversation to a backend HTTP endpoint and turns the JSON reply into an
 * LLMGetResponseResult, keeping a running token total and passing each call's usage to the stats
 * service. GetResponse is the public entry point and awaits GetApiResponse. GetApiResponse builds
 * the request body from the conversation and the LLMTemperature setting, attaches a bearer token
 * when one is configured, and posts to the URL held in CCModeGetResponseUrl. Every exception
 * raised inside its try block leaves GetApiResponse wrapped in an ApplicationException, with
 * backend error details folded into the message where they can be parsed.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using TeldeLia.Helpers;
using TeldeLia.Models;
using TeldeLia.Services.Endpoints;
using TeldeLia.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services.LLMs;

public sealed class LLMCCMode : LLMBase, ILLMModel
{
    private readonly ILogger<LLMCCMode> _logger;
    /// <summary>
    /// Running sum of input plus output tokens across all calls on this instance; only GetResponse
    /// adds to it.
    /// </summary>
    private int _tokenUsage;
    private readonly ISettingsService _settingsService;
    private readonly IServiceProvider _serviceProvider;
    private readonly IUsersEndpoint _usersService;
    private readonly HttpClient _httpClient;

    public LLMCCMode(
        LLMStatsService statsService,
        ISettingsService settingsService,
        IServiceProvider serviceProvider,
        IUsersEndpoint usersService,
        IHttpClientFactory httpClientFactory,
        ILogger<LLMCCMode> logger
    )
        : base(statsService, settingsService)
    {
        _logger = logger;
        _tokenUsage = 0;
        _settingsService = settingsService;
        _serviceProvider = serviceProvider;
        _usersService = usersService;
        // One client is created per instance and reused, so header changes made in GetApiResponse
        // persist between calls.
        _httpClient = httpClientFactory.CreateClient();
        // A request running past 180 seconds is cancelled; that exception is not an
        // HttpRequestException, so it reaches the general catch at the end of GetApiResponse.
        _httpClient.Timeout = TimeSpan.FromSeconds(180);
    }

    public async Task<LLMGetResponseResult> GetResponse(LLMConversation[] conversation)
    {
        _logger.LogDebug("CC mode: Enter function");

        var result = await GetApiResponse(conversation);
        // Reached only after a successful call, because GetApiResponse throws on every failure, so
        // failed requests add nothing to the totals or the stats.
        _tokenUsage += result.TokenUsage.InputTokens + result.TokenUsage.OutputTokens;
        await _statsService.AccumStats(result.TokenUsage.InputTokens, result.TokenUsage.OutputTokens);
        return result;
    }

    private async Task<LLMGetResponseResult> GetApiResponse(LLMConversation[] conversation)
    {
        // Declared outside the try so the JsonException handler can log and re-parse the body that
        // failed.
        string? rawResponse = null;
        try
        {
            var requestData = new GetResponseRequest
            {
                Conversation = conversation,
                Temperature = _settingsService.GetSetting<double>("LLMTemperature")
            };

            var content = new StringContent(
                JsonSerializer.Serialize(requestData),
                Encoding.UTF8,
                "application/json"
            );

            // Get the access token from settings
            var accessToken = _settingsService.GetSetting<string>("AccessToken");
            
            // When the token is null or empty the header is left as it is, so a token set on an
            // earlier call is still sent.
            if (!string.IsNullOrEmpty(accessToken))
            {
                _httpClient.DefaultRequestHeaders.Authorization = 
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            }

            // PostAsync does not throw on an error status code, so the body is read and kept
            // whatever the status.
            var response = await _httpClient.PostAsync(_settingsService.GetSetting<string>("CCModeGetResponseUrl"), content);
            var responseContent = await response.Content.ReadAsStringAsync();
            rawResponse = responseContent;

            // Check if the response is an error response
            if (!response.IsSuccessStatusCode)
            {
                // Try to parse error response
                var errorResponse = JsonSerializer.Deserialize<BackendErrorResponse>(
                    responseContent,
                    new JsonSerializerOptions { PropertyNameCaseInsensitive = true }
                );

                var message = errorResponse?.Error?.Message ?? "Unknown backend error";
                var errorType = errorResponse?.Error?.Type ?? "UnknownError";
                // Details are re-serialized to a JSON string so they can be logged and stored in
                // the exception as text.
                var details = errorResponse?.Error?.Details != null
                    ? JsonSerializer.Serialize(errorResponse.Error.Details)
                    : null;

                _logger.LogError(
                    "Backend API error: Type: {ErrorType}, Message: {Message}, Details: {Details}",
                    errorType, message, details
                );

                // Thrown inside the try, so the BackendApiException catch below wraps it with its
                // details.
                throw new BackendApiException(message, errorType, details);
            }

            var result = JsonSerializer.Deserialize<LLMGetResponseResult>(
                responseContent,
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true }
            );

            // Deserialize returns null when the body is the JSON literal null.
            if (result == null)
            {
                // A JsonException is used so the JSON handler below logs the raw body and tries to
                // read it as an error object.
                throw new JsonException("Failed to deserialize LLMGetResponseResult - result is null");
            }

            return result;
        }
        catch (HttpRequestException ex)
        {
            _logger.LogError(ex, "HTTP request failed: {Message}", ex.Message);
            throw new ApplicationException("Failed to get response from LLM API", ex);
        }
        catch (BackendApiException ex)
        {
            // Re-throw backend API exceptions with context
            throw new ApplicationException($"Failed to get response from backend: {ex.Message}. {ex.ErrorDetails}", ex);
        }
        catch (JsonException ex)
        {
            var responseContent = rawResponse ?? "No response content";
            _logger.LogError(ex, "JSON deserialization failed: {Message}, Response content: {Content}",
                ex.Message, responseContent);
            
            // Try to extract error information from the response
            try
            {
                var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
                var errorResponse = JsonSerializer.Deserialize<BackendErrorResponse>(responseContent, options);
                if (errorResponse?.Error != null)
                {
                    var backendEx = new BackendApiException(
                        errorResponse.Error.Message ?? ex.Message,
                        errorResponse.Error.Type ?? "JsonParseError",
                        errorResponse.Error.Details != null ? JsonSerializer.Serialize(errorResponse.Error.Details) : responseContent);
                    // The catch filter below skips ApplicationException, so this one escapes the
                    // inner try instead of being swallowed.
                    throw new ApplicationException($"Failed to get response from backend: {backendEx.Message}. {backendEx.ErrorDetails}", backendEx);
                }
            }
            catch (Exception parseEx) when (parseEx is not ApplicationException)
            {
                // A body that cannot be read as an error object is only logged, and control falls
                // through to the generic parse failure.
                _logger.LogError(parseEx, "Failed to parse error response");
            }
            
            // Reached when the body held no error object or could not be parsed as one.
            throw new ApplicationException("Failed to parse LLM API response", ex);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Unexpected error calling API: {Message}", ex.Message);
            throw new ApplicationException("Unexpected error while getting LLM response", ex);
        }
    }
}
