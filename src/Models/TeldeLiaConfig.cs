namespace TeldeLia.Models;

/// <summary>
/// Fixed lists of the app. LLMs[0] is the model used until the user picks another; each Code is
/// the key of one ILLMModel provider service.
/// </summary>
public static class TeldeLiaConfig
{
    public static readonly IReadOnlyList<LLMModel> LLMs =
    [
        new("cc-mode", "cc_mode", "", 128000, 0.0, 0.0),
        new("gpt-4o", "api_openai", "OpenAiKeyName", 128000, 0.0000025, 0.00001),
        new("o1-preview", "api_openaipreview", "OpenAiKeyName", 128000, 0.000015, 0.00006),
        new("gpt-4o-mini", "api_openaistructured", "OpenAiKeyName", 128000, 0.00000015, 0.0000006),
        new("claude-3-5-sonnet-20241022", "api_anthropic", "AnthropicKeyName", 200000, 0.000003, 0.000015),
        new("llama-3.3-70b-versatile", "api_groq", "GroqKeyName", 128000, 0.00000059, 0.00000079),
        new("anthropic/claude-3.5-sonnet", "api_openrouter", "OpenRouterKeyName", 200000, 0.000003, 0.000015),
    ];

    public static readonly IReadOnlyList<EditorTheme> EditorThemes = [new("vs"), new("vs-dark"), new("hc-black")];

    /// <summary>
    /// File extension (with its dot) to the icon name used in "file_type_{name}.png".
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> ExtensionIcons = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        [".cs"] = "csharp", [".py"] = "python", [".js"] = "js", [".ts"] = "typescript", [".java"] = "java",
        [".html"] = "html", [".css"] = "css", [".json"] = "json", [".md"] = "markdown", [".xml"] = "xml",
        [".xaml"] = "xaml", [".c"] = "c", [".cpp"] = "cpp", [".h"] = "cheader", [".go"] = "go", [".rs"] = "rust",
        [".php"] = "php", [".rb"] = "ruby", [".sh"] = "shell", [".bat"] = "bat", [".sql"] = "sql",
        [".yml"] = "yaml", [".yaml"] = "yaml", [".txt"] = "text",
    };

    /// <summary>
    /// npm package versions written into package.json for packages the code imports.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> KnownPackageVersions = new Dictionary<string, string>
    {
        ["express"] = "^4.18.2", ["react"] = "^18.2.0", ["react-dom"] = "^18.2.0", ["vue"] = "^3.4.0",
        ["axios"] = "^1.6.0", ["lodash"] = "^4.17.21", ["jquery"] = "^3.7.1", ["three"] = "^0.160.0",
    };
}
