// Replacement for the client of the older "Anthropic" client library (no served version has this
// API): CreateMessageAsync posts to {baseUri}/v1/messages with the x-api-key and anthropic-version
// headers and reads the reply (content blocks, stop_reason, usage); plus the extension methods
// LLMAnthropic, AnthropicHelper and MainModel.PythonInstallDiffAndTree.cs call. Written from those callers.
#nullable enable
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Anthropic;

public sealed class AnthropicClient : IDisposable
{
	public static readonly Uri DefaultBaseUri = new("https://api.anthropic.com");

	private static readonly JsonSerializerOptions Options = new()
	{
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
		PropertyNameCaseInsensitive = true,
	};

	private readonly string _apiKey;
	private readonly Uri _baseUri;
	private readonly HttpClient _httpClient;
	private readonly bool _ownsHttpClient;

	public AnthropicClient(string apiKey, Uri? baseUri = null, HttpClient? httpClient = null)
	{
		_apiKey = apiKey;
		_baseUri = baseUri ?? DefaultBaseUri;
		_ownsHttpClient = httpClient is null;
		_httpClient = httpClient ?? new HttpClient { Timeout = TimeSpan.FromMinutes(10) };
	}

	public async Task<Message> CreateMessageAsync(
		string model,
		IList<Message> messages,
		int maxTokens,
		string? system = null,
		double? temperature = null,
		ToolChoice? toolChoice = null,
		IList<AnthropicTool>? tools = null,
		CancellationToken cancellationToken = default)
	{
		var body = new JsonObject
		{
			["model"] = model,
			["max_tokens"] = maxTokens,
			["messages"] = JsonSerializer.SerializeToNode(messages, Options),
		};
		if (!string.IsNullOrEmpty(system))
			body["system"] = system;
		if (temperature is not null)
			body["temperature"] = temperature;
		if (tools is { Count: > 0 })
		{
			body["tools"] = JsonSerializer.SerializeToNode(tools, Options);
			if (toolChoice is not null)
				body["tool_choice"] = JsonSerializer.SerializeToNode(toolChoice, Options);
		}

		using var request = new HttpRequestMessage(HttpMethod.Post, _baseUri.ToString().TrimEnd('/') + "/v1/messages");
		request.Headers.TryAddWithoutValidation("x-api-key", _apiKey);
		request.Headers.TryAddWithoutValidation("anthropic-version", "2023-06-01");
		request.Content = new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json");

		using var response = await _httpClient.SendAsync(request, cancellationToken);
		var text = await response.Content.ReadAsStringAsync(cancellationToken);
		if (!response.IsSuccessStatusCode)
			throw new HttpRequestException($"Anthropic API error {(int)response.StatusCode}: {text}", null, response.StatusCode);
		return JsonSerializer.Deserialize<Message>(text, Options)
			?? throw new JsonException("The Anthropic API returned an empty reply.");
	}

	public void Dispose()
	{
		if (_ownsHttpClient)
			_httpClient.Dispose();
	}
}

public static class AnthropicExtensions
{
	// The reply turned into the assistant message that goes back in the next request.
	public static Message AsRequestMessage(this Message response) =>
		new() { Role = MessageRole.Assistant, Content = response.Content };

	public static string AsJson(this JsonElement element) => element.GetRawText();

	public static IList<AnthropicTool> AsAnthropicTools(this IList<CSharpToJsonSchema.Tool> tools) =>
		tools.Select(t => new AnthropicTool { Name = t.Name, Description = t.Description, InputSchema = t.Parameters }).ToList();
}
