namespace TeldeLia.Models;

/// <summary>
/// A file chosen to be sent to the LLM; RelativePath is relative to the tree root.
/// </summary>
public record FileItem(string Name, string FullPath, string RelativePath, long Size);
