using System.Text.Json;

namespace TeldeLia.Components.Monaco;

/// <summary>
/// The calls MonacoEditor makes to its page (code-editor.js). Values go
/// in as JSON, which is also a JavaScript literal, so no text needs escaping by hand.
/// </summary>
internal static class MonacoEditorScripts
{
    public const string GetValue = "editor.getValue();";

    public static string Content(string content) => $"setEditorContent({JsonSerializer.Serialize(content ?? string.Empty)});";

    public static string Language(string language) => $"setEditorLanguage({JsonSerializer.Serialize(language ?? "plaintext")});";

    public static string Options(bool readOnly, bool wordWrap, int fontSize, int tabSpaces, string theme)
    {
        var options = new Dictionary<string, object>
        {
            ["readOnly"] = readOnly,
            ["wordWrap"] = wordWrap ? "on" : "off",
            ["fontSize"] = fontSize,
            ["tabSize"] = tabSpaces,
            ["minimap"] = new { enabled = false },
            ["stickyScroll"] = new { enabled = false },
            ["contextmenu"] = true,
            ["theme"] = theme ?? "vs"
        };
        return $"setEditorOptions({JsonSerializer.Serialize(options)});";
    }

    /// <summary>
    /// ExecuteScriptAsync returns the script's result as JSON: a string comes back quoted and
    /// escaped, a failed script as "null" (or "" when the call itself failed). Both give "".
    /// </summary>
    public static string DecodeText(string scriptResult)
    {
        if (string.IsNullOrEmpty(scriptResult))
        {
            return string.Empty;
        }
        return (JsonSerializer.Deserialize<string>(scriptResult) ?? string.Empty).ReplaceLineEndings();
    }
}
