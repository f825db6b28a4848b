/*
 * Builds a case-insensitive registry that maps each setting name to its category, description,
 * expected runtime type and default value. The static constructor fills Definitions once, before
 * any member of Settings is first used, and then calls the color and internal helpers to add their
 * keys. Each SettingMetadata reads its default by reflection from a DefaultSettingValueAttribute
 * on the same-named field of SettingsKeys, so defaults are fixed when the registry is built.
 * GetDefaultValue and ValidateValue only consult Definitions, so a key absent from it has no
 * default and never validates.
 */
using System.Diagnostics.CodeAnalysis;

namespace TeldeLia.Models;

public static class Settings
{
    /// <summary>
    /// Keys are the SettingsKeys member names produced by nameof, and the ordinal ignore-case
    /// comparer lets a lookup with "fontsize" find FontSize. The field reference is readonly but
    /// the dictionary itself stays mutable, so other code can still add or replace entries.
    /// </summary>
    public static readonly Dictionary<string, SettingMetadata> Definitions = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Runs once, before the first access to any static member; building each SettingMetadata here
    /// resolves its default through GetDefaultFromAttribute in this single pass. If anything in
    /// here throws, the type initializer fails and every later use of Settings throws
    /// TypeInitializationException.
    /// </summary>
    static Settings()
    {
        // ApiKeys
        Definitions[nameof(SettingsKeys.OpenAiKeyName)] = new SettingMetadata(Categories.ApiKeys, "OpenAI API Key environment variable name", nameof(SettingsKeys.OpenAiKeyName), typeof(string));
        Definitions[nameof(SettingsKeys.OpenRouterKeyName)] = new SettingMetadata(Categories.ApiKeys, "OpenRouter API Key environment variable name", nameof(SettingsKeys.OpenRouterKeyName), typeof(string));
        Definitions[nameof(SettingsKeys.AnthropicKeyName)] = new SettingMetadata(Categories.ApiKeys, "Anthropic API Key environment variable name", nameof(SettingsKeys.AnthropicKeyName), typeof(string));
        Definitions[nameof(SettingsKeys.GroqKeyName)] = new SettingMetadata(Categories.ApiKeys, "Groq API Key environment variable name", nameof(SettingsKeys.GroqKeyName), typeof(string));

        // The indexer replaces an existing entry instead of throwing, so assigning these four keys
        // again leaves exactly one entry each, holding the metadata built on these lines.
        Definitions[nameof(SettingsKeys.OpenAiKeyName)] = new SettingMetadata(Categories.ApiKeys, "OpenAI API Key environment variable name", nameof(SettingsKeys.OpenAiKeyName), typeof(string));
        Definitions[nameof(SettingsKeys.OpenRouterKeyName)] = new SettingMetadata(Categories.ApiKeys, "OpenRouter API Key environment variable name", nameof(SettingsKeys.OpenRouterKeyName), typeof(string));
        Definitions[nameof(SettingsKeys.AnthropicKeyName)] = new SettingMetadata(Categories.ApiKeys, "Anthropic API Key environment variable name", nameof(SettingsKeys.AnthropicKeyName), typeof(string));
        Definitions[nameof(SettingsKeys.GroqKeyName)] = new SettingMetadata(Categories.ApiKeys, "Groq API Key environment variable name", nameof(SettingsKeys.GroqKeyName), typeof(string));

        // Editor
        Definitions[nameof(SettingsKeys.TabSpaces)] = new SettingMetadata(Categories.Editor, "Number of spaces for tab", nameof(SettingsKeys.TabSpaces), typeof(int));
        Definitions[nameof(SettingsKeys.FontSize)] = new SettingMetadata(Categories.Editor, "Editor font size", nameof(SettingsKeys.FontSize), typeof(int));

        // Appearance
        Definitions[nameof(SettingsKeys.IconSize)] = new SettingMetadata(Categories.Appearance, "Size of toolbar icons", nameof(SettingsKeys.IconSize), typeof(int));

        // Files
        Definitions[nameof(SettingsKeys.LocalRootPath)] = new SettingMetadata(Categories.Files, "Local root path for code files", nameof(SettingsKeys.LocalRootPath), typeof(string));
        Definitions[nameof(SettingsKeys.InputHistoryPath)] = new SettingMetadata(Categories.Files, "Path to input history log", nameof(SettingsKeys.InputHistoryPath), typeof(string));
        Definitions[nameof(SettingsKeys.OutputHistoryPath)] = new SettingMetadata(Categories.Files, "Path to output history log", nameof(SettingsKeys.OutputHistoryPath), typeof(string));
        Definitions[nameof(SettingsKeys.StatHistoryPath)] = new SettingMetadata(Categories.Files, "Path to statistics history log", nameof(SettingsKeys.StatHistoryPath), typeof(string));
        Definitions[nameof(SettingsKeys.Encoding)] = new SettingMetadata(Categories.Files, "File encoding", nameof(SettingsKeys.Encoding), typeof(string));

        // LLM
        Definitions[nameof(SettingsKeys.LLMTemperature)] = new SettingMetadata(Categories.LLM, "LLM temperature", nameof(SettingsKeys.LLMTemperature), typeof(double));
        Definitions[nameof(SettingsKeys.TokenNotice)] = new SettingMetadata(Categories.LLM, "Token notice threshold", nameof(SettingsKeys.TokenNotice), typeof(int));
        Definitions[nameof(SettingsKeys.SuggestMode)] = new SettingMetadata(Categories.LLM, "Suggestion mode", nameof(SettingsKeys.SuggestMode), typeof(string));

        // Editor
        Definitions[nameof(SettingsKeys.CommentPrefix)] = new SettingMetadata(Categories.Editor, "Comment prefix", nameof(SettingsKeys.CommentPrefix), typeof(string));

        // Files
        Definitions[nameof(SettingsKeys.RulesFilePath)] = new SettingMetadata(Categories.Files, "Path to an optional file in which you can put coding rules, purpose of app, framework used, etc.", nameof(SettingsKeys.RulesFilePath), typeof(string));
        Definitions[nameof(SettingsKeys.PromptKickersFilePath)] = new SettingMetadata(Categories.Files, "Path to prompt kickers file", nameof(SettingsKeys.PromptKickersFilePath), typeof(string));
        Definitions[nameof(SettingsKeys.CompileFilePath)] = new SettingMetadata(Categories.Files, "Path to compile file", nameof(SettingsKeys.CompileFilePath), typeof(string));
        Definitions[nameof(SettingsKeys.RunFilePath)] = new SettingMetadata(Categories.Files, "Path to run file", nameof(SettingsKeys.RunFilePath), typeof(string));
        Definitions[nameof(SettingsKeys.Reserved)] = new SettingMetadata(Categories.Files, "Reserved setting", nameof(SettingsKeys.Reserved), typeof(string));
        Definitions[nameof(SettingsKeys.SelectedLLMModel)] = new SettingMetadata(Categories.LLM, "Selected LLM model", nameof(SettingsKeys.SelectedLLMModel), typeof(string));
        Definitions[nameof(SettingsKeys.IgnorePatterns)] = new SettingMetadata(Categories.Files, "Patterns to ignore", nameof(SettingsKeys.IgnorePatterns), typeof(string));

        // RequestText falls in Editor while ShowNextStep and LoggingErrors fall in Appearance;
        // this block has no grouping comment, so the category argument alone sets each one.
        Definitions[nameof(SettingsKeys.RequestText)] = new SettingMetadata(Categories.Editor, "Request text", nameof(SettingsKeys.RequestText), typeof(string));
        Definitions[nameof(SettingsKeys.ShowNextStep)] = new SettingMetadata(Categories.Appearance, "Show next step tip", nameof(SettingsKeys.ShowNextStep), typeof(bool));
        Definitions[nameof(SettingsKeys.LoggingErrors)] = new SettingMetadata(Categories.Appearance, "Send error logs", nameof(SettingsKeys.LoggingErrors), typeof(bool));
        Definitions[nameof(SettingsKeys.PlayToneOnFinish)] = new SettingMetadata(Categories.Editor, "Play Tone on Finish", nameof(SettingsKeys.PlayToneOnFinish), typeof(bool));
        Definitions[nameof(SettingsKeys.LastSnapshotName)] = new SettingMetadata(Categories.Files, "Last used snapshot name", nameof(SettingsKeys.LastSnapshotName), typeof(string));
        Definitions[nameof(SettingsKeys.SelectedLLMModelAPI)] = new SettingMetadata(Categories.LLM, "Selected LLM model name", nameof(SettingsKeys.SelectedLLMModelAPI), typeof(string));
        Definitions[nameof(SettingsKeys.SelectedLLMModelCode)] = new SettingMetadata(Categories.LLM, "Selected LLM model code", nameof(SettingsKeys.SelectedLLMModelCode), typeof(string));
        Definitions[nameof(SettingsKeys.SelectedLLMModelApiKey)] = new SettingMetadata(Categories.LLM, "Selected LLM model api key", nameof(SettingsKeys.SelectedLLMModelApiKey), typeof(string));
        // Max input tokens is an int while the two per-token costs that follow are doubles, so
        // cost values must be stored as floating-point numbers to validate.
        Definitions[nameof(SettingsKeys.SelectedLLMModelMaxInTokens)] = new SettingMetadata(Categories.LLM, "Selected LLM model max input tokens", nameof(SettingsKeys.SelectedLLMModelMaxInTokens), typeof(int));
        Definitions[nameof(SettingsKeys.SelectedLLMModelCostPerInToken)] = new SettingMetadata(Categories.LLM, "Selected LLM model cost per input token", nameof(SettingsKeys.SelectedLLMModelCostPerInToken), typeof(double));
        Definitions[nameof(SettingsKeys.SelectedLLMModelCostPerOutToken)] = new SettingMetadata(Categories.LLM, "Selected LLM model cost per output token", nameof(SettingsKeys.SelectedLLMModelCostPerOutToken), typeof(double));
        Definitions[nameof(SettingsKeys.TreeViewColumnValue)] = new SettingMetadata(Categories.Appearance, "Left Side (File Tree View) width", nameof(SettingsKeys.TreeViewColumnValue), typeof(double));
        Definitions[nameof(SettingsKeys.RequestEditValue)] = new SettingMetadata(Categories.Appearance, "Request height", nameof(SettingsKeys.RequestEditValue), typeof(double));
        // Window position and size are ints, whereas the panel sizes just above are doubles, so
        // ValidateValue rejects an int for TreeViewColumnValue.
        Definitions[nameof(SettingsKeys.AppStartX)] = new SettingMetadata(Categories.Appearance, "App window X value", nameof(SettingsKeys.AppStartX), typeof(int));
        Definitions[nameof(SettingsKeys.AppStartY)] = new SettingMetadata(Categories.Appearance, "App window Y value", nameof(SettingsKeys.AppStartY), typeof(int));
        Definitions[nameof(SettingsKeys.AppStartWidth)] = new SettingMetadata(Categories.Appearance, "App window width value", nameof(SettingsKeys.AppStartWidth), typeof(int));
        Definitions[nameof(SettingsKeys.AppStartHeight)] = new SettingMetadata(Categories.Appearance, "App window height value", nameof(SettingsKeys.AppStartHeight), typeof(int));
        Definitions[nameof(SettingsKeys.IsWindowMaximized)] = new SettingMetadata(Categories.Appearance, "Is app window full screen", nameof(SettingsKeys.IsWindowMaximized), typeof(bool));
        Definitions[nameof(SettingsKeys.MaxNumberOfLLMCalls)] = new SettingMetadata(Categories.Appearance, "Max processing steps", nameof(SettingsKeys.MaxNumberOfLLMCalls), typeof(int));
        Definitions[nameof(SettingsKeys.UseAnthropicAPI)] = new SettingMetadata(Categories.LLM, "Use Anthropic API", nameof(SettingsKeys.UseAnthropicAPI), typeof(bool));
        // Base URLs are stored as plain strings; nothing here checks their form, since
        // ValidateValue compares only the runtime type.
        Definitions[nameof(SettingsKeys.OpenAiBaseUrl)] = new SettingMetadata(Categories.LLM, "OpenAI API base URL", nameof(SettingsKeys.OpenAiBaseUrl), typeof(string));
        Definitions[nameof(SettingsKeys.GroqBaseUrl)] = new SettingMetadata(Categories.LLM, "Groq API base URL", nameof(SettingsKeys.GroqBaseUrl), typeof(string));
        Definitions[nameof(SettingsKeys.OpenRouterBaseUrl)] = new SettingMetadata(Categories.LLM, "OpenRouter API base URL", nameof(SettingsKeys.OpenRouterBaseUrl), typeof(string));
        Definitions[nameof(SettingsKeys.AnthropicBaseUrl)] = new SettingMetadata(Categories.LLM, "Anthropic API base URL", nameof(SettingsKeys.AnthropicBaseUrl), typeof(string));
        Definitions[nameof(SettingsKeys.BackendBaseUrl)] = new SettingMetadata(Categories.LLM, "Backend base URL", nameof(SettingsKeys.BackendBaseUrl), typeof(string));
        Definitions[nameof(SettingsKeys.CCModeGetResponseUrl)] = new SettingMetadata(Categories.LLM, "CC mode get-response URL", nameof(SettingsKeys.CCModeGetResponseUrl), typeof(string));

        // These helpers write into the same dictionary through the indexer after the inline
        // entries; none of the keys they add appears above, so no earlier entry is replaced.
        InitializeColorSettings(Definitions);
        InitializeInternalSettings(Definitions);
    }

    /// <summary>
    /// Adds theme, layout and color keys; colors are typed string, so their format is not checked
    /// by ValidateValue.
    /// </summary>
    private static void InitializeColorSettings(Dictionary<string, SettingMetadata> definitions)
    {
        definitions[nameof(SettingsKeys.EditorTheme)] = new SettingMetadata(Categories.Editor, "Editor theme", nameof(SettingsKeys.EditorTheme), typeof(string));
        // The dictionary key is DiffEditorTheme, but the keyName argument is EditorTheme, so this
        // entry's DefaultValue is read from the attribute on SettingsKeys.EditorTheme.
        definitions[nameof(SettingsKeys.DiffEditorTheme)] = new SettingMetadata(Categories.Editor, "Diff editor theme", nameof(SettingsKeys.EditorTheme), typeof(string));
        definitions[nameof(SettingsKeys.DiffEditorLayout)] = new SettingMetadata(Categories.Editor, "Diff editor layout", nameof(SettingsKeys.DiffEditorLayout), typeof(string));
        // Likewise RequestEditorTheme takes its default from the EditorTheme field's attribute.
        definitions[nameof(SettingsKeys.RequestEditorTheme)] = new SettingMetadata(Categories.Editor, "Request editor theme", nameof(SettingsKeys.EditorTheme), typeof(string));
        definitions[nameof(SettingsKeys.SyntaxHighlightStyle)] = new SettingMetadata(Categories.Editor, "Syntax highlighting style", nameof(SettingsKeys.SyntaxHighlightStyle), typeof(string));
        definitions[nameof(SettingsKeys.Theme)] = new SettingMetadata(Categories.Appearance, "Application theme", nameof(SettingsKeys.Theme), typeof(string));
        definitions[nameof(SettingsKeys.BackgroundColor)] = new SettingMetadata(Categories.Appearance, "Background color", nameof(SettingsKeys.BackgroundColor), typeof(string));
        definitions[nameof(SettingsKeys.UnchangedCodeColor)] = new SettingMetadata(Categories.Appearance, "Unchanged code color", nameof(SettingsKeys.UnchangedCodeColor), typeof(string));
        definitions[nameof(SettingsKeys.InsertedCodeColor)] = new SettingMetadata(Categories.Appearance, "Inserted code color", nameof(SettingsKeys.InsertedCodeColor), typeof(string));
        definitions[nameof(SettingsKeys.RemovedCodeColor)] = new SettingMetadata(Categories.Appearance, "Removed code color", nameof(SettingsKeys.RemovedCodeColor), typeof(string));
        definitions[nameof(SettingsKeys.MenuBarBackgroundColor)] = new SettingMetadata(Categories.Appearance, "Menu bar background color", nameof(SettingsKeys.MenuBarBackgroundColor), typeof(string));
        definitions[nameof(SettingsKeys.MenuBarForegroundColor)] = new SettingMetadata(Categories.Appearance, "Menu bar foreground color", nameof(SettingsKeys.MenuBarForegroundColor), typeof(string));
        definitions[nameof(SettingsKeys.ButtonBarBackgroundColor)] = new SettingMetadata(Categories.Appearance, "Button bar background color", nameof(SettingsKeys.ButtonBarBackgroundColor), typeof(string));
        definitions[nameof(SettingsKeys.ButtonBarForegroundColor)] = new SettingMetadata(Categories.Appearance, "Button bar foreground color", nameof(SettingsKeys.ButtonBarForegroundColor), typeof(string));
        definitions[nameof(SettingsKeys.StatusBarBackgroundColor)] = new SettingMetadata(Categories.Appearance, "Status bar background color", nameof(SettingsKeys.StatusBarBackgroundColor), typeof(string));
        definitions[nameof(SettingsKeys.StatusBarForegroundColor)] = new SettingMetadata(Categories.Appearance, "Status bar foreground color", nameof(SettingsKeys.StatusBarForegroundColor), typeof(string));
        definitions[nameof(SettingsKeys.MainWindowBackgroundColor)] = new SettingMetadata(Categories.Appearance, "Main window background color", nameof(SettingsKeys.MainWindowBackgroundColor), typeof(string));
        definitions[nameof(SettingsKeys.MainWindowForegroundColor)] = new SettingMetadata(Categories.Appearance, "Main window foreground color", nameof(SettingsKeys.MainWindowForegroundColor), typeof(string));
        definitions[nameof(SettingsKeys.FileTreeBackgroundColor)] = new SettingMetadata(Categories.Appearance, "File tree background color", nameof(SettingsKeys.FileTreeBackgroundColor), typeof(string));
        definitions[nameof(SettingsKeys.FileTreeForegroundColor)] = new SettingMetadata(Categories.Appearance, "File tree foreground color", nameof(SettingsKeys.FileTreeForegroundColor), typeof(string));
        definitions[nameof(SettingsKeys.ButtonIconColor)] = new SettingMetadata(Categories.Appearance, "Button icon color", nameof(SettingsKeys.ButtonIconColor), typeof(string));
    }

    /// <summary>
    /// Registers the keys whose names and types match the properties of InternalSettings, spreading
    /// them over the ApiKeys and Files categories.
    /// </summary>
    private static void InitializeInternalSettings(Dictionary<string, SettingMetadata> definitions)
    {
        definitions[nameof(SettingsKeys.UserName)] = new SettingMetadata(Categories.ApiKeys, "User name", nameof(SettingsKeys.UserName), typeof(string));
        definitions[nameof(SettingsKeys.AccessToken)] = new SettingMetadata(Categories.ApiKeys, "Access token", nameof(SettingsKeys.AccessToken), typeof(string));
        definitions[nameof(SettingsKeys.RefreshToken)] = new SettingMetadata(Categories.ApiKeys, "Refresh token", nameof(SettingsKeys.RefreshToken), typeof(string));
        definitions[nameof(SettingsKeys.Expiry)] = new SettingMetadata(Categories.ApiKeys, "Expiry token", nameof(SettingsKeys.Expiry), typeof(string));
        definitions[nameof(SettingsKeys.RememberMe)] = new SettingMetadata(Categories.ApiKeys, "Remember me flag", nameof(SettingsKeys.RememberMe), typeof(bool));
        // Typed double, so a whole-number window such as 300 must be stored as 300.0 to pass
        // ValidateValue.
        definitions[nameof(SettingsKeys.TokenRefreshWindow)] = new SettingMetadata(Categories.ApiKeys, "Token refresh window in seconds", nameof(SettingsKeys.TokenRefreshWindow), typeof(double));
        definitions[nameof(SettingsKeys.OldestVersion)] = new SettingMetadata(Categories.Files, "Oldest version", nameof(SettingsKeys.OldestVersion), typeof(string));
        definitions[nameof(SettingsKeys.LatestVersion)] = new SettingMetadata(Categories.Files, "Latest version", nameof(SettingsKeys.LatestVersion), typeof(string));
        definitions[nameof(SettingsKeys.LastUnhandledException)] = new SettingMetadata(Categories.Files, "Last unhandled exception", nameof(SettingsKeys.LastUnhandledException), typeof(string));
        // LastExitWasError, RememberMe, PythonUseVenv and JavaScriptUseNpm are the bool entries in
        // this group; the rest are strings apart from TokenRefreshWindow.
        definitions[nameof(SettingsKeys.LastExitWasError)] = new SettingMetadata(Categories.Files, "Last exit was error", nameof(SettingsKeys.LastExitWasError), typeof(bool));
        definitions[nameof(SettingsKeys.RecentProjects)] = new SettingMetadata(Categories.Files, "Recent projects", nameof(SettingsKeys.RecentProjects), typeof(string));
        definitions[nameof(SettingsKeys.SuggestionFiles)] = new SettingMetadata(Categories.Files, "Suggestion files", nameof(SettingsKeys.SuggestionFiles), typeof(string));
        definitions[nameof(SettingsKeys.PreviousChangeHashes)] = new SettingMetadata(Categories.Files, "Previous change hashes", nameof(SettingsKeys.PreviousChangeHashes), typeof(string));
        definitions[nameof(SettingsKeys.SelectedFiles)] = new SettingMetadata(Categories.Files, "Selected files", nameof(SettingsKeys.SelectedFiles), typeof(string));
        definitions[nameof(SettingsKeys.ExpandedFolders)] = new SettingMetadata(Categories.Files, "Expanded folders", nameof(SettingsKeys.ExpandedFolders), typeof(string));
        definitions[nameof(SettingsKeys.PythonVenvPath)] = new SettingMetadata(Categories.Files, "Python Venv Path", nameof(SettingsKeys.PythonVenvPath), typeof(string));
        definitions[nameof(SettingsKeys.PythonUseVenv)] = new SettingMetadata(Categories.Files, "Use Python Virtual Environment", nameof(SettingsKeys.PythonUseVenv), typeof(bool));
        definitions[nameof(SettingsKeys.JavaScriptUseNpm)] = new SettingMetadata(Categories.Files, "Use NPM for Javascript", nameof(SettingsKeys.JavaScriptUseNpm), typeof(bool));
        definitions[nameof(SettingsKeys.DefaultProjectPath)] = new SettingMetadata(Categories.Files, "Default path for new projects", nameof(SettingsKeys.DefaultProjectPath), typeof(string));
    }

    /// <summary>
    /// Type.GetField with no binding flags finds only public fields and matches the name
    /// case-sensitively, unlike Definitions, so "fontsize" yields null here even though Definitions
    /// finds FontSize. Returns null when SettingsKeys has no such field or the field carries no
    /// DefaultSettingValueAttribute; a null key makes GetField throw ArgumentNullException.
    /// </summary>
    public static object? GetDefaultFromAttribute(string key)
    {
        var field = typeof(SettingsKeys).GetField(key);
        // GetCustomAttribute returns the single matching attribute or null; it would throw
        // AmbiguousMatchException if a field carried more than one, which the attribute's usage
        // settings prevent.
        return field == null ? null : Attribute.GetCustomAttribute(field, typeof(DefaultSettingValueAttribute)) is DefaultSettingValueAttribute attr ? attr.Value : null;
    }

    /// <summary>
    /// Returns the default only when the boxed value already is a T; no numeric conversion happens.
    /// If FontSize's attribute held the int 14, GetDefaultValue&lt;int&gt;("FontSize") returns 14
    /// while GetDefaultValue&lt;double&gt; throws InvalidCastException. A null default, from a key
    /// with no attribute, also throws, because null never matches a type pattern; an unknown key
    /// throws ArgumentException.
    /// </summary>
    public static T GetDefaultValue<T>(string key)
    {
        if (!Definitions.TryGetValue(key, out var setting))
            throw new ArgumentException($"Unknown setting key: {key}");
        if (setting.DefaultValue is T typedValue)
            return typedValue;
        throw new InvalidCastException($"Cannot convert default value for {key} to type {typeof(T)}");
    }

    /// <summary>
    /// Returns false for an unknown key instead of throwing. The check compares the value's exact
    /// runtime type with ValueType and ignores T, so an int passed as object passes for an int
    /// setting, and a null value fails because null?.GetType() yields null.
    /// </summary>
    public static bool ValidateValue<T>(string key, T value)
    {
        if (!Definitions.TryGetValue(key, out var setting))
            return false;
        return value?.GetType() == setting.ValueType;
    }

    /// <summary>
    /// Primary-constructor class: keyName is used only to look up the default and is not kept,
    /// while the other arguments seed settable properties. NotNull is a nullable-analysis attribute
    /// and adds no runtime check on valueType.
    /// </summary>
    public class SettingMetadata(string category, string description, string keyName, [NotNull] Type valueType)
    {
        public string Category { get; set; } = category;
        public string Description { get; set; } = description;
        /// <summary>
        /// Evaluated once when the instance is built, so later reads return this stored value
        /// rather than querying the attribute again.
        /// </summary>
        public object? DefaultValue { get; set; } = GetDefaultFromAttribute(keyName);
        public Type ValueType { get; set; } = valueType;
    }

    /// <summary>
    /// Category names used when registering settings; every entry above uses one of these, but
    /// Category is a plain string, so nothing restricts other values.
    /// </summary>
    public static class Categories
    {
        public const string ApiKeys = "ApiKeys";
        public const string Editor = "Editor";
        public const string Appearance = "Appearance";
        public const string LLM = "LLM";
        public const string Files = "Files";
    }
}

/// <summary>
/// Allowed only on fields, and AttributeUsage leaves AllowMultiple false, so each field can carry
/// at most one default. C# attribute arguments must be constants, typeof expressions or arrays, and
/// the boxed Value keeps the literal's type: 14 stores an int and 14.0 a double, which decides what
/// GetDefaultValue&lt;T&gt; can return.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DefaultSettingValueAttribute(object value) : Attribute
{
    public object Value { get; } = value;
}
