using TeldeLia.Models;

namespace TeldeLia.Services.Interfaces;

/// <summary>
/// Reads and writes user settings and the selected model; live state such as the current project
/// comes back from GetAllSettings, not persisted.
/// </summary>
public interface ISettingsService
{
    LLMModel GetSelectedLLMModel();
    T GetSetting<T>(string key);
    UserSettings GetUserSettings();
    void SetSelectedLLMModel(LLMModel llmModel);
    void SetSetting<T>(string key, T value);
    void SetUserSettings(UserSettings settings);

    /// <summary>
    /// Gets non-persistent state (CurrentProject, CurrentWorkspace, WorkspaceState, ProjectState, etc.)
    /// </summary>
    IDictionary<string, object?> GetAllSettings();
}
