/*
 * Builds a file tree from disk, filtered by ignore patterns written in a glob style.
 * ParseIgnoreStrings turns pattern text into regexes through ParsePattern, and IsIgnored tests a
 * full path against that list. TraverseAndPopulate walks directories recursively and concurrently,
 * skipping ignored paths and creating a FileSystemItem for each remaining entry. It then queues
 * each node onto the dispatcher to be attached to its parent. Expanded folders and selected files
 * are restored by exact path match against the lists the caller passes in.
 */
using TeldeLia.Models;
using System.Text.RegularExpressions;
using Uno.Extensions;
using System.Collections.Concurrent;

namespace TeldeLia.Services.File;

public static class Helper
{
    /// <summary>
    /// Splits the text on any line ending, skips blank lines and lines starting with '#', and
    /// treats a leading '!' as a negation; for example "!*.md" yields the regex for "*.md" with
    /// isNegative true. The result keeps input order, minus any skipped lines.
    /// </summary>
    public static IList<(Regex pattern, bool isNegative)> ParseIgnoreStrings(string ignorePatternsString)
    {
        var patterns = new List<(Regex pattern, bool isNegative)>();
        var ignoreLines = ignorePatternsString.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

        foreach (var line in ignoreLines)
        {
            if (string.IsNullOrWhiteSpace(line) || line.StartsWith("#", StringComparison.OrdinalIgnoreCase))
                continue;

            var isNegative = line.StartsWith("!", StringComparison.OrdinalIgnoreCase);
            var cleanLine = isNegative ? line.Substring(1) : line;

            try
            {
                var regex = ParsePattern(cleanLine);

                patterns.Add((regex, isNegative));
            }
            catch (Exception)
            {
                // Invalid patterns are skipped
            }
        }

        return patterns;
    }

    // Read the root directory and populate the tree
    public static async Task TraverseAndPopulate(
        string currentDirectory,
        FileSystemItem? parentItem,
        IList<FileItem> selectedItems,
        IList<string> expandedFolders,
        IList<(Regex pattern, bool isNegative)> ignorePatterns,
        IDispatcher? dispatcher)
    {

        // Checks the directory itself first, so a root that matches an ignore pattern produces no
        // items at all.
        if (IsIgnored(currentDirectory, ignorePatterns))
        {
            return; // Skip this directory
        }

        // Get directories and files asynchronously
        string[] directories = await Task.Run(() => Directory.GetDirectories(currentDirectory));
        string[] files = await Task.Run(() => Directory.GetFiles(currentDirectory));

        // One task per entry, all running concurrently, so children are queued in completion order
        // rather than in listing order.
        var tasks = new List<Task>();

        // Process directories
        foreach (var directory in directories)
        {
            tasks.Add(Task.Run(async () =>
            {
                if (IsIgnored(directory, ignorePatterns))
                {
                    return; // Skip ignored directories
                }

                // Expansion state is restored only on an exact, case-sensitive full-path match.
                var isExpanded = expandedFolders.Contains(directory, StringComparer.Ordinal);

                var dirItem = new FileSystemItem(
                    parentItem,
                    Path.GetFileName(directory),
                    directory,
                    true,
                    isExpanded)
                {
                    FileTreeForegroundColor = parentItem.FileTreeForegroundColor
                };

                // Recursively process subdirectories and files
                await TraverseAndPopulate(directory, dirItem, selectedItems, expandedFolders, ignorePatterns, dispatcher);

                // Add to parent's children on the main thread if available
                if (dispatcher != null)
                {
                    // The add runs later on the dispatcher's thread; when no dispatcher is given,
                    // nodes are built and recursed into but never attached.
                    if (parentItem?.Children != null)
                    {
                        dispatcher.TryEnqueue(() => parentItem.Children.Add(dirItem));
                    }
                }
            }));
        }

        // Process files
        foreach (var file in files)
        {
            tasks.Add(Task.Run(() =>
            {
                // Apply .gitignore rules
                if (IsIgnored(file, ignorePatterns))
                {
                    return; // Skip ignored files
                }

                // Selection is restored only for a file whose FullPath equals this path exactly
                // (ordinal, case-sensitive).
                var isSelected = selectedItems.Any(item =>
                    item.FullPath.Equals(file, StringComparison.Ordinal));

                var fileItem = new FileSystemItem(
                    parentItem,
                    Path.GetFileName(file),
                    file,
                    false,
                    false);
                fileItem.FileTreeForegroundColor = parentItem.FileTreeForegroundColor;

                if (dispatcher != null)
                {
                    if (parentItem?.Children != null && fileItem != null)
                    {
                        dispatcher.TryEnqueue(() =>
                        {
                            parentItem.Children.Add(fileItem);
                            // IsSelected is set inside the same queued action, after the node is
                            // attached.
                            fileItem.IsSelected = isSelected;
                        });
                    }
                }
            }));
        }

        // The call returns only after the whole subtree has been walked and all its adds queued;
        // an exception from listing any subdirectory surfaces here to the caller.
        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// The last matching pattern decides: a match sets the result to ignored for a normal pattern
    /// and to not ignored for a '!' pattern, and non-matching patterns leave it unchanged. For
    /// example, with "*.log" then "!keep.log", the path "src/keep.log" is first ignored, then
    /// re-included. An empty list returns false.
    /// </summary>
    public static bool IsIgnored(string path, IList<(Regex pattern, bool isNegative)> ignorePatterns)
    {
        var matches = false;

        // Replace backslashes with forward slashes for consistency
        var normalizedPath = path.Replace("\\", "/", StringComparison.OrdinalIgnoreCase);

        foreach (var (pattern, isNegative) in ignorePatterns)
        {
            try
            {
                // A match running past the one-second timeout throws, and the catch below treats
                // that as no match for this pattern.
                if (pattern.IsMatch(normalizedPath))
                {
                    matches = !isNegative;

                    // Stops at the first positive match when the list holds no negative pattern,
                    // since nothing later could undo it.
                    if (matches && !ignorePatterns.Any(p => p.isNegative && p.pattern != pattern))
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Pattern matching failures are ignored
            }
        }
        return matches;
    }

    /// <summary>
    /// Converts a glob-style pattern to a .NET Regex
    /// </summary>
    private static Regex ParsePattern(string pattern)
    {
        // Trim whitespace
        pattern = pattern.Trim();

        // Escape regex characters and translate the glob wildcards '*' and '?'
        pattern = Regex.Escape(pattern)
            .Replace("\\*", ".*", StringComparison.OrdinalIgnoreCase)
            .Replace("\\?", ".", StringComparison.OrdinalIgnoreCase)
            .Replace("\\[", "[", StringComparison.OrdinalIgnoreCase) // Keep special meaning of []
            .Replace("\\]", "]", StringComparison.OrdinalIgnoreCase);

        // Handle directory patterns (those ending with '/')
        if (pattern.EndsWith("/", StringComparison.OrdinalIgnoreCase))
        {
            pattern = "(^|.*/)" + pattern.TrimEnd('/') + "(/.*)?$";
        }
        else
        {
            pattern = "(^|.*/)" + pattern + "$";
        }

        // RegexOptions.Compiled improves performance but may increase startup time
        return new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled, TimeSpan.FromMilliseconds(1000));
    }
}
