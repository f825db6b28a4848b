/*
 * Holds plain mutable properties for session tokens, version strings, last-crash state, project
 * and file-tree state, and Python and JavaScript tooling flags; each property name and type
 * matches a key that Settings registers in InitializeInternalSettings.
 */
namespace TeldeLia.Models;

public class InternalSettings
{
    public string? UserName { get; set; }
    public string? AccessToken { get; set; }
    public string? RefreshToken { get; set; }
    public string? Expiry { get; set; }
    public bool RememberMe { get; set; }
    /// <summary>
    /// The registered metadata for this key describes the value as a number of seconds.
    /// </summary>
    public double TokenRefreshWindow { get; set; }
    public string? OldestVersion { get; set; }
    public string? LatestVersion { get; set; }
    public string? LastUnhandledException { get; set; }
    public bool LastExitWasError { get; set; }
    public string? RecentProjects { get; set; }
    public string? SelectedFiles { get; set; }
    public string? ExpandedFolders { get; set; }
    public string? SuggestionFiles { get; set; }
    public string? PreviousChangeHashes { get; set; }
    public string? PythonVenvPath { get; set; }
    public bool PythonUseVenv { get; set; }
    public bool JavaScriptUseNpm { get; set; }
    public string? DefaultProjectPath { get; set; }
}
