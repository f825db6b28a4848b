using System.Text.RegularExpressions;

namespace TeldeLia.Services;

/// <summary>
/// Line helpers for matching LLM code snippets against file text.
/// </summary>
public static class DiffUtils
{
    /// <summary>
    /// Line endings become "\n", NUL characters are dropped and the text is trimmed.
    /// </summary>
    public static string NormalizeCode(string code)
    {
        return code?.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\0", "").Trim();
    }

    public static List<string> SplitCode(this string code)
    {
        return string.IsNullOrEmpty(code) ? [] : [.. code.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n')];
    }

    /// <summary>
    /// Drops all whitespace, so lines that differ only in spacing or indentation compare equal.
    /// </summary>
    public static string SuperNormalize(string line)
    {
        return Regex.Replace(line ?? "", @"\s+", "");
    }

    public static string LeadingSpaces(string line)
    {
        return line[..(line.Length - line.TrimStart().Length)];
    }

    /// <summary>
    /// A line holding only "..." (or "…"), possibly behind a comment marker, stands for omitted code.
    /// </summary>
    public static bool IsEllipsisLine(string line)
    {
        return Regex.IsMatch(line, @"^\s*(//|#|--|/\*)?\s*(\.\.\.|…)\s*(\*/)?\s*$");
    }

    public static List<string> RemoveBeginningAndEndingNullLines(this List<string> lines)
    {
        int start = lines.FindIndex(l => !string.IsNullOrWhiteSpace(l));
        if (start < 0)
        {
            return [];
        }
        int end = lines.FindLastIndex(l => !string.IsNullOrWhiteSpace(l));
        return lines.GetRange(start, end - start + 1);
    }
}
