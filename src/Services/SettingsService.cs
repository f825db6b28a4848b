using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.Paths;
using System.Collections.Concurrent;
using System.Text.Json;
using Windows.UI;

namespace TeldeLia.Services;
/// <summary>
/// Keeps every setting in one in-memory concurrent dictionary and rewrites the whole
/// appsettings.json in the application data folder after each change.
/// </summary>
public class SettingsService : ISettingsService
{
    private readonly string _settingsFilePath;
    private readonly ConcurrentDictionary<string, object> _localSettings;
    private readonly object _saveLock = new();

    public SettingsService()
    {
        _settingsFilePath = Path.Combine(FilePaths.GetApplicationDataFolder(), "appsettings.json");
        // The file is read only here, so later edits to it on disk are not seen by this instance.
        _localSettings = LoadSettings();
    }


    /// <summary>
    /// Builds a full snapshot. Missing or unconvertible entries fall back to the Settings defaults,
    /// and colours fall back to the hex literals below.
    /// </summary>
    public UserSettings GetUserSettings()
    {
        // With no stored model API the first configured LLM is used, so TeldeLiaConfig.LLMs must
        // not be empty.
        var selectedLLMModel = GetSelectedLLMModel() ?? TeldeLiaConfig.LLMs[0];
        var userSettings = new UserSettings
        {
            SelectedLLMModel = selectedLLMModel,
            OpenAiKeyName = GetSetting<string>("OpenAiKeyName"),
            OpenRouterKeyName = GetSetting<string>("OpenRouterKeyName"),
            AnthropicKeyName = GetSetting<string>("AnthropicKeyName"),
            GroqKeyName = GetSetting<string>("GroqKeyName"),
            LocalRootPath = GetSetting<string>("LocalRootPath"),
            InputHistoryPath = GetSetting<string>("InputHistoryPath"),
            OutputHistoryPath = GetSetting<string>("OutputHistoryPath"),
            StatHistoryPath = GetSetting<string>("StatHistoryPath"),
            CompileFilePath = GetSetting<string>("CompileFilePath"),
            RunFilePath = GetSetting<string>("RunFilePath"),
            RulesFilePath = GetSetting<string>("RulesFilePath"),
            PromptKickersFilePath = GetSetting<string>("PromptKickersFilePath"),
            Encoding = GetSetting<string>("Encoding"),
            EditorTheme = GetSetting<string>("EditorTheme"),
            DiffEditorTheme = GetSetting<string>("DiffEditorTheme"),
            DiffEditorLayout = GetSetting<string>("DiffEditorLayout"),
            RequestEditorTheme = GetSetting<string>("RequestEditorTheme"),
            SyntaxHighlightStyle = GetSetting<string>("SyntaxHighlightStyle"),
            CommentPrefix = GetSetting<string>("CommentPrefix"),
            LLMTemperature = GetSetting<double>("LLMTemperature"),
            Reserved = GetSetting<string>("Reserved"),
            RequestText = GetSetting<string>("RequestText"),
            IgnorePatterns = GetSetting<string>("IgnorePatterns"),
            TabSpaces = GetSetting<int>("TabSpaces"),
            FontSize = GetSetting<int>("FontSize"),
            IconSize = GetSetting<int>("IconSize"),
            TokenNotice = GetSetting<int>("TokenNotice"),
        };

        // Parse gives null for a missing value or one without a leading '#', which selects the
        // fallback. A '#' value of the wrong length or with non-hex digits throws FormatException
        // out of this method.
        Color? colorValue = TeldeLiaUtils.Parse(GetSetting<string>("BackgroundColor"));
        userSettings.BackgroundColor = colorValue ?? TeldeLiaUtils.Parse("#FFFFFF");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("UnchangedCodeColor"));
        userSettings.UnchangedCodeColor = colorValue ?? TeldeLiaUtils.Parse("#000000");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("InsertedCodeColor"));
        userSettings.InsertedCodeColor = colorValue ?? TeldeLiaUtils.Parse("#D7E8B7");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("RemovedCodeColor"));
        userSettings.RemovedCodeColor = colorValue ?? TeldeLiaUtils.Parse("#FFA7AB");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("MenuBarBackgroundColor"));
        userSettings.MenuBarBackgroundColor = colorValue ?? TeldeLiaUtils.Parse("#DDDDDD");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("MenuBarForegroundColor"));
        userSettings.MenuBarForegroundColor = colorValue ?? TeldeLiaUtils.Parse("#000000");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("ButtonBarBackgroundColor"));
        userSettings.ButtonBarBackgroundColor = colorValue ?? TeldeLiaUtils.Parse("#ADD8E6");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("ButtonBarForegroundColor"));
        userSettings.ButtonBarForegroundColor = colorValue ?? TeldeLiaUtils.Parse("#000000");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("StatusBarBackgroundColor"));
        userSettings.StatusBarBackgroundColor = colorValue ?? TeldeLiaUtils.Parse("#DDDDDD");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("StatusBarForegroundColor"));
        userSettings.StatusBarForegroundColor = colorValue ?? TeldeLiaUtils.Parse("#000000");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("MainWindowBackgroundColor"));
        userSettings.MainWindowBackgroundColor = colorValue ?? TeldeLiaUtils.Parse("#EEEEEE");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("MainWindowForegroundColor"));
        userSettings.MainWindowForegroundColor = colorValue ?? TeldeLiaUtils.Parse("#000000");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("FileTreeBackgroundColor"));
        userSettings.FileTreeBackgroundColor = colorValue ?? TeldeLiaUtils.Parse("#F5F5F5");

        colorValue = TeldeLiaUtils.Parse(GetSetting<string>("FileTreeForegroundColor"));
        userSettings.FileTreeForegroundColor = colorValue ?? TeldeLiaUtils.Parse("#000000");

        userSettings.ButtonIconColor = GetSetting<string>("ButtonIconColor");
        userSettings.SuggestMode = GetSetting<string>("SuggestMode");
        userSettings.Theme = GetSetting<string>("Theme");
        userSettings.ShowNextStep = GetSetting<bool>("ShowNextStep");
        userSettings.LoggingErrors = GetSetting<bool>("LoggingErrors");
        userSettings.PlayToneOnFinish = GetSetting<bool>("PlayToneOnFinish");
        userSettings.LastSnapshotName = GetSetting<string>("LastSnapshotName");
        userSettings.MaxNumberOfLLMCalls = GetSetting<int>("MaxNumberOfLLMCalls");
        userSettings.DefaultProjectPath = GetSetting<string>("DefaultProjectPath");
        return userSettings;
    }


    /// <summary>
    /// Rebuilds the model from its flattened keys. The API entry alone decides presence: when it is
    /// empty, null is returned even if the other keys are set.
    /// </summary>
    public LLMModel? GetSelectedLLMModel()
    {
        string? API = GetSetting<string>("SelectedLLMModelAPI");
        if (string.IsNullOrEmpty(API))
        {
            return null;
        }

        string? Code = GetSetting<string>("SelectedLLMModelCode");
        string? ApiKeySettingKey = GetSetting<string>("SelectedLLMModelApiKey");
        int MaxInTokens = GetSetting<int>("SelectedLLMModelMaxInTokens");
        double CostPerInToken = GetSetting<double>("SelectedLLMModelCostPerInToken");
        double CostPerOutToken = GetSetting<double>("SelectedLLMModelCostPerOutToken");

        // Numbers read through GetSetting, so a missing token limit or cost comes back as its
        // Settings default.
        return new LLMModel(API, Code, ApiKeySettingKey, MaxInTokens, CostPerInToken, CostPerOutToken);
    }


    /// <summary>
    /// Copies every field back and writes the file at the end. SetSelectedLLMModel also saves, so
    /// one call may write the file twice.
    /// </summary>
    public void SetUserSettings(UserSettings settings)
    {
        SetSelectedLLMModel(settings.SelectedLLMModel);
        _localSettings["OpenAiKeyName"] = settings.OpenAiKeyName;
        _localSettings["OpenRouterKeyName"] = settings.OpenRouterKeyName;
        _localSettings["AnthropicKeyName"] = settings.AnthropicKeyName;
        _localSettings["GroqKeyName"] = settings.GroqKeyName;
        _localSettings["LocalRootPath"] = settings.LocalRootPath;
        _localSettings["InputHistoryPath"] = settings.InputHistoryPath;
        _localSettings["OutputHistoryPath"] = settings.OutputHistoryPath;
        _localSettings["StatHistoryPath"] = settings.StatHistoryPath;
        _localSettings["RulesFilePath"] = settings.RulesFilePath;
        _localSettings["PromptKickersFilePath"] = settings.PromptKickersFilePath;
        _localSettings["CompileFilePath"] = settings.CompileFilePath;
        _localSettings["RunFilePath"] = settings.RunFilePath;
        _localSettings["Encoding"] = settings.Encoding;
        _localSettings["EditorTheme"] = settings.EditorTheme;
        _localSettings["DiffEditorTheme"] = settings.DiffEditorTheme;
        _localSettings["DiffEditorLayout"] = settings.DiffEditorLayout;
        _localSettings["RequestEditorTheme"] = settings.RequestEditorTheme;
        _localSettings["TabSpaces"] = settings.TabSpaces;
        _localSettings["FontSize"] = settings.FontSize;
        _localSettings["IconSize"] = settings.IconSize;
        _localSettings["SyntaxHighlightStyle"] = settings.SyntaxHighlightStyle;
        _localSettings["CommentPrefix"] = settings.CommentPrefix;
        _localSettings["LLMTemperature"] = settings.LLMTemperature;
        _localSettings["TokenNotice"] = settings.TokenNotice;
        _localSettings["Reserved"] = settings.Reserved;
        _localSettings["RequestText"] = settings.RequestText;
        _localSettings["IgnorePatterns"] = settings.IgnorePatterns;
        // The saved text is read back through TeldeLiaUtils.Parse, so it has to be '#' followed
        // by 3, 4, 6 or 8 hex digits.
        _localSettings["BackgroundColor"] = settings.BackgroundColor.ToString();
        _localSettings["UnchangedCodeColor"] = settings.UnchangedCodeColor.ToString();
        _localSettings["InsertedCodeColor"] = settings.InsertedCodeColor.ToString();
        _localSettings["RemovedCodeColor"] = settings.RemovedCodeColor.ToString();
        _localSettings["MenuBarBackgroundColor"] = settings.MenuBarBackgroundColor.ToString();
        _localSettings["MenuBarForegroundColor"] = settings.MenuBarForegroundColor.ToString();
        _localSettings["ButtonBarBackgroundColor"] = settings.ButtonBarBackgroundColor.ToString();
        _localSettings["ButtonBarForegroundColor"] = settings.ButtonBarForegroundColor.ToString();
        _localSettings["StatusBarBackgroundColor"] = settings.StatusBarBackgroundColor.ToString();
        _localSettings["StatusBarForegroundColor"] = settings.StatusBarForegroundColor.ToString();
        _localSettings["MainWindowBackgroundColor"] = settings.MainWindowBackgroundColor.ToString();
        _localSettings["MainWindowForegroundColor"] = settings.MainWindowForegroundColor.ToString();
        _localSettings["FileTreeBackgroundColor"] = settings.FileTreeBackgroundColor.ToString();
        _localSettings["FileTreeForegroundColor"] = settings.FileTreeForegroundColor.ToString();
        _localSettings["ButtonIconColor"] = settings.ButtonIconColor;
        _localSettings["SuggestMode"] = settings.SuggestMode;
        _localSettings["Theme"] = settings.Theme;
        _localSettings["ShowNextStep"] = settings.ShowNextStep;
        _localSettings["LoggingErrors"] = settings.LoggingErrors;
        _localSettings["PlayToneOnFinish"] = settings.PlayToneOnFinish;
        _localSettings["LastSnapshotName"] = settings.LastSnapshotName;
        // The limit is clamped before saving, so 0 is stored as 1 and 250 as 100. The passed
        // settings object keeps its own value.
        _localSettings["MaxNumberOfLLMCalls"] = Math.Clamp(settings.MaxNumberOfLLMCalls, 1, 100);
        _localSettings["DefaultProjectPath"] = settings.DefaultProjectPath;

        SaveSettings();
    }


    /// <summary>
    /// A null model leaves the stored selection untouched and writes nothing.
    /// </summary>
    public void SetSelectedLLMModel(LLMModel llmModel)
    {
        if (llmModel == null)
        {
            return;
        }
        // These six keys must match the ones read in GetSelectedLLMModel.
        _localSettings["SelectedLLMModelAPI"] = llmModel.API;
        _localSettings["SelectedLLMModelCode"] = llmModel.Code;
        _localSettings["SelectedLLMModelApiKey"] = llmModel.ApiKeySettingKey;
        _localSettings["SelectedLLMModelMaxInTokens"] = llmModel.MaxInTokens;
        _localSettings["SelectedLLMModelCostPerInToken"] = llmModel.CostPerInToken;
        _localSettings["SelectedLLMModelCostPerOutToken"] = llmModel.CostPerOutToken;
        SaveSettings();
    }


    /// <summary>
    /// Any read or parse error yields an empty dictionary, so every getter then returns its
    /// Settings default. Loaded values are JsonElement until GetSetting converts them.
    /// </summary>
    private ConcurrentDictionary<string, object> LoadSettings()
    {
        try
        {
            if (System.IO.File.Exists(_settingsFilePath))
            {
                string json = System.IO.File.ReadAllText(_settingsFilePath);
                var settingsDict = JsonSerializer.Deserialize<Dictionary<string, object>>(json);
                // A file holding only JSON null deserialises to null, and the empty collection
                // covers that case.
                return new ConcurrentDictionary<string, object>(settingsDict ?? []);
            }
            else
            {
                // If the directory for the settings file doesn't exist, create it
                Directory.GetParent(_settingsFilePath)?.Create();
            }
        }
        catch (Exception)
        {
        }
        // Reached when the file was absent and its folder was just created, or when loading
        // failed.
        return [];
    }


    /// <summary>
    /// Serialises the whole dictionary each time, one save at a time, so saves from two threads
    /// do not collide on the file. Write errors are swallowed, so after a failed save the changes
    /// live only in memory.
    /// </summary>
    private void SaveSettings()
    {
        try
        {
            lock (_saveLock)
            {
                string json = JsonSerializer.Serialize(_localSettings, new JsonSerializerOptions { WriteIndented = true });
                System.IO.File.WriteAllText(_settingsFilePath, json);
            }
        }
        catch (Exception)
        {
        }
    }

    public T? GetSetting<T>(string key)
    {
        return SettingsUtils.GetSetting<T>(_localSettings, key);
    }

    public void SetSetting<T>(string key, T value)
    {
        // A value rejected by Settings.ValidateValue throws before anything is changed or written.
        if (!Settings.ValidateValue(key, value))
        {
            throw new ArgumentException($"Invalid value type for setting {key}");
        }
        _localSettings[key] = value!;
        SaveSettings();
    }

    public IDictionary<string, object> GetAllSettings()
    {
        // Returns a copy, so changes to the result do not reach the live settings.
        return new Dictionary<string, object>(_localSettings);
    }
}

/// <summary>
/// Values loaded from the file take the JsonElement branch. There a JSON null yields default(T)
/// rather than the key's default, and an empty string is returned as is. A JSON kind that does not
/// fit T makes Deserialize throw out of this method.
/// </summary>
public static class SettingsUtils
{
    /// <summary>
    /// Retrieves a setting value from the ConcurrentDictionary, ensuring that the retrieved value matches the specified type, whilst returning the default value for that setting as defined in the Settings class.
    /// </summary>
    /// <typeparam name="T">The expected type of the setting value.</typeparam>
    /// <param name="key">The key corresponding to the setting.</param>
    /// <returns>The retrieved setting value cast to type <typeparamref name="T"/>.</returns>
    /// <exception cref="ArgumentException">Thrown when the setting key is unknown.</exception>
    /// <remarks>
    /// This method ensures that the retrieved value from the ConcurrentDictionary 
    /// matches the specified type <typeparamref name="T"/>. If the actual type of 
    /// the stored value does not match the expected type (`T`), it attempts to deserialize 
    /// or convert the value to the expected type. If the conversion fails, it returns the default value for the setting.
    /// </remarks>
    public static T? GetSetting<T>(ConcurrentDictionary<string, object> localSettings, string key)
    {
        // Check if the key exists in the predefined settings.
        // Throw an exception if the key is unknown to avoid bugs from typos or similar mistakes.
        if (!Settings.Definitions.ContainsKey(key))
            throw new ArgumentException($"Unknown setting key: {key}");

        // Try to get the setting value from the locally defined settings dictionary.
        if (localSettings.TryGetValue(key, out var value))
        {
            // If the value is a JsonElement (could occur after deserialization), handle it appropriately.
            if (value is JsonElement jsonElement)
            {
                // Attempt to deserialize the JsonElement into the expected type T.
                T? deserializedValue = JsonSerializer.Deserialize<T>(jsonElement);
                // If deserialization fails (returns null), return the default value for T.
                if (deserializedValue == null)
                    return default;
                // Return the successfully deserialized value.
                return deserializedValue;
            }
            // If the value is already of the expected type T, return it directly.
            else if (value is T typedValue)
            {
                // Check for null strings and return default value if needed.
                if (typeof(T) == typeof(string) && string.IsNullOrEmpty(typedValue as string))
                {
                    return Settings.GetDefaultValue<T>(key);
                }
                return typedValue;
            }
            else
            {
                // Attempt to convert the value to the expected type T for non-standard types (e.g., numbers).
                try
                {
                    // Convert the value to the expected type T.
                    var convertedValue = (T)Convert.ChangeType(value, typeof(T));
                    // Check if the value is a string and empty, then return the default value.
                    if (typeof(T) == typeof(string) && string.IsNullOrEmpty(convertedValue as string))
                    {
                        return Settings.GetDefaultValue<T>(key);
                    }
                    // ChangeType handles numeric widening, so a stored 42L read as int gives 42. A
                    // value outside the target range throws, and the key's default is returned
                    // instead.
                    return convertedValue;
                }
                catch (Exception)
                {
                    // If conversion fails, or types are completely incompatible, return the default value.
                }
            }
        }
        // If the key was not found or the value could not be converted, return the default value.
        return Settings.GetDefaultValue<T>(key);
    }
}
