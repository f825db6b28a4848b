namespace TeldeLia.Models;

/// <summary>
/// A Monaco editor theme; Name is the theme id stored in the EditorTheme setting.
/// </summary>
public record EditorTheme(string Name);
