/*
 * Builds what the programmer tool returns: GetProgrammer normalizes the file path through
 * FilePaths.NormalizePath and copies the other three values unchanged.
 */
using TeldeLia.Models;

namespace TeldeLia.Services.LLMs;

public class ProgrammerService : IProgrammerFunctions
{
    public Programmer GetProgrammer(string filePath, string oldCode, string newCode, string comments)
    {
        return new Programmer
        {
            FilePath = TeldeLia.Services.Paths.FilePaths.NormalizePath(filePath),
            OldCode = oldCode,
            NewCode = newCode,
            Comments = comments
        };
    }
}

public class Programmer
{
    /// <summary>
    /// Empty-string defaults leave a property empty, not null, when the deserialized JSON lacks it.
    /// </summary>
    public string FilePath { get; set; } = string.Empty;

    public string OldCode { get; set; } = string.Empty;

    public string NewCode { get; set; } = string.Empty;

    public string Comments { get; set; } = string.Empty;
}
