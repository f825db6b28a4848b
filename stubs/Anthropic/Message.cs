// Replacement for the message types of the older "Anthropic" client library (no served version
// has this API): the Messages API's message, its content (text or a list of blocks), the text,
// tool_use and tool_result blocks, usage, the tool choice and the tool definition, with the JSON
// names of the Messages API. Written from the calls in LLMAnthropic, AnthropicHelper and
// MainModel.PythonInstallDiffAndTree.cs.
#nullable enable
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Anthropic;

[JsonConverter(typeof(JsonStringEnumConverter<MessageRole>))]
public enum MessageRole
{
	[JsonStringEnumMemberName("user")] User,
	[JsonStringEnumMemberName("assistant")] Assistant,
}

// A request message has Role and Content; a reply also carries Id, Model, StopReason and Usage.
public class Message
{
	[JsonPropertyName("role")] public MessageRole Role { get; set; }
	[JsonPropertyName("content")] public MessageContent Content { get; set; } = string.Empty;
	[JsonPropertyName("id"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public string? Id { get; set; }
	[JsonPropertyName("model"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public string? Model { get; set; }
	[JsonPropertyName("stop_reason"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public string? StopReason { get; set; }
	[JsonPropertyName("usage"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] public Usage? Usage { get; set; }
}

public class Usage
{
	[JsonPropertyName("input_tokens")] public int InputTokens { get; set; }
	[JsonPropertyName("output_tokens")] public int OutputTokens { get; set; }
}

// Either a plain string (Value1) or a list of blocks (Value2).
[JsonConverter(typeof(MessageContentConverter))]
public class MessageContent
{
	public MessageContent(string text) => Value1 = text;
	public MessageContent(List<Block> blocks) => Value2 = blocks;

	public string? Value1 { get; }
	public List<Block>? Value2 { get; }

	public static implicit operator MessageContent(string text) => new(text);
	public static implicit operator MessageContent(List<Block> blocks) => new(blocks);
}

[JsonConverter(typeof(BlockConverter))]
public class Block
{
	public TextContentBlock? Text { get; init; }
	public ToolUseBlock? ToolUse { get; init; }
	public ToolResultBlock? ToolResult { get; init; }
	public bool IsText => Text is not null;
	public bool IsToolUse => ToolUse is not null;

	public static implicit operator Block(TextContentBlock text) => new() { Text = text };
	public static implicit operator Block(ToolUseBlock toolUse) => new() { ToolUse = toolUse };
	public static implicit operator Block(ToolResultBlock toolResult) => new() { ToolResult = toolResult };
}

public class TextContentBlock
{
	public string Text { get; set; } = string.Empty;
}

public class ToolUseBlock
{
	public string Id { get; set; } = string.Empty;
	public string Name { get; set; } = string.Empty;
	public JsonElement Input { get; set; } = JsonDocument.Parse("{}").RootElement;
}

public class ToolResultBlock
{
	public string ToolUseId { get; set; } = string.Empty;
	public string Content { get; set; } = string.Empty;
}

public enum ToolChoiceType
{
	[JsonStringEnumMemberName("auto")] Auto,
}

public class ToolChoice
{
	[JsonPropertyName("type"), JsonConverter(typeof(JsonStringEnumConverter<ToolChoiceType>))]
	public ToolChoiceType Type { get; set; }
}

public class AnthropicTool
{
	[JsonPropertyName("name")] public string Name { get; set; } = string.Empty;
	[JsonPropertyName("description")] public string? Description { get; set; }
	[JsonPropertyName("input_schema")] public CSharpToJsonSchema.OpenApiSchema? InputSchema { get; set; }
}

public sealed class MessageContentConverter : JsonConverter<MessageContent>
{
	public override MessageContent Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
		reader.TokenType == JsonTokenType.String
			? new MessageContent(reader.GetString()!)
			: new MessageContent(JsonSerializer.Deserialize<List<Block>>(ref reader, options) ?? new());

	public override void Write(Utf8JsonWriter writer, MessageContent value, JsonSerializerOptions options)
	{
		if (value.Value2 is null)
			writer.WriteStringValue(value.Value1);
		else
			JsonSerializer.Serialize(writer, value.Value2, options);
	}
}

// Blocks are objects told apart by "type": text, tool_use, tool_result. Other types read as an
// empty block.
public sealed class BlockConverter : JsonConverter<Block>
{
	public override Block Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		using var doc = JsonDocument.ParseValue(ref reader);
		var e = doc.RootElement;
		string Get(string name) => e.TryGetProperty(name, out var p) && p.ValueKind == JsonValueKind.String ? p.GetString()! : p.ValueKind == JsonValueKind.Undefined ? "" : p.GetRawText();
		return Get("type") switch
		{
			"text" => new TextContentBlock { Text = Get("text") },
			"tool_use" => new ToolUseBlock
			{
				Id = Get("id"),
				Name = Get("name"),
				Input = e.TryGetProperty("input", out var input) ? input.Clone() : JsonDocument.Parse("{}").RootElement,
			},
			"tool_result" => new ToolResultBlock { ToolUseId = Get("tool_use_id"), Content = Get("content") },
			_ => new Block(),
		};
	}

	public override void Write(Utf8JsonWriter writer, Block value, JsonSerializerOptions options)
	{
		writer.WriteStartObject();
		if (value.Text is { } text)
		{
			writer.WriteString("type", "text");
			writer.WriteString("text", text.Text);
		}
		else if (value.ToolUse is { } toolUse)
		{
			writer.WriteString("type", "tool_use");
			writer.WriteString("id", toolUse.Id);
			writer.WriteString("name", toolUse.Name);
			writer.WritePropertyName("input");
			toolUse.Input.WriteTo(writer);
		}
		else if (value.ToolResult is { } toolResult)
		{
			writer.WriteString("type", "tool_result");
			writer.WriteString("tool_use_id", toolResult.ToolUseId);
			writer.WriteString("content", toolResult.Content);
		}
		writer.WriteEndObject();
	}
}
