// Replacement for the CSharpToJsonSchema package (not served here): the tool description and the
// JSON schema object that ProgrammerFunctionsExtensions.AsTools builds for the LLM tool call.
#nullable enable
namespace CSharpToJsonSchema;

public class Tool
{
	public string Name { get; set; } = string.Empty;
	public string? Description { get; set; }
	public bool Strict { get; set; }
	public OpenApiSchema? Parameters { get; set; }
}

// Written as JSON with camel-case names and nulls left out (see Anthropic.AnthropicClient).
public class OpenApiSchema
{
	public string? Type { get; set; }
	public string? Description { get; set; }
	public IDictionary<string, OpenApiSchema>? Properties { get; set; }
	public IList<string>? Required { get; set; }
}
