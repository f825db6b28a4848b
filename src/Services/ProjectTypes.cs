namespace TeldeLia.Services;

/// <summary>
/// Represents the different types of projects/files supported by the application
/// </summary>
public class ProjectTypes
{
    // Project types
    public bool HasJavaScript { get; set; }
    public bool HasPython { get; set; }
    public bool HasHtml { get; set; }
    public bool HasJava { get; set; }
    /// <summary>
    /// Set independently; nothing here derives it from HasJava.
    /// </summary>
    public bool HasCompiledLanguage { get; set; }

    // File extensions
    public HashSet<string> FileExtensions { get; set; } = new();
}
