using System.Security.Cryptography;
using Windows.Storage;

namespace TeldeLia.Services.Paths;

public static class FilePaths
{
    public static void EnsureFilePathExists(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath))
        {
            throw new ArgumentException("File path cannot be null or empty", nameof(filePath));
        }

        // Null is returned for a root path such as "C:\", so that input is rejected here.
        var dir = Path.GetDirectoryName(filePath);
        if (dir == null)
        {
            throw new ArgumentException("File path does not contain a valid directory.", nameof(filePath));
        }

        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
    }

    public static async Task<StorageFolder> GetStorageFolderFromFullPath(string path)
    {
        // A null or empty path opens the app's local data folder instead.
        if (string.IsNullOrEmpty(path))
        {
            path = GetApplicationDataFolder();
        }

        return await StorageFolder.GetFolderFromPathAsync(path);
    }

    public static string GetApplicationDataFolder()
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TeldeLia");
    }

    public static string GetApplicationDataFileFullPath(this string path)
    {
        // A rooted path is returned as it is and is not moved under the app data folder.
        if (Path.IsPathRooted(path))
        {
            return path;
        }

        return Path.Combine(GetApplicationDataFolder(), path);
    }

    public static string ShortenPath(string fullPath, int maxLength = 50)
    {
        if (string.IsNullOrEmpty(fullPath) || fullPath.Length <= maxLength)
        {
            return fullPath;
        }

        // Ensure the path is normalized
        fullPath = NormalizePath(fullPath);

        // Split the path using the directory separator character
        char separator = Path.DirectorySeparatorChar;
        string root = Path.GetPathRoot(fullPath);
        // The root is cut off before splitting, so "C:\" is not counted as a part. parts[^1] below
        // needs at least one part after the root.
        string[] parts = fullPath[root.Length..].Split(separator, StringSplitOptions.RemoveEmptyEntries);

        // Start with the last part (file name)
        string lastPart = parts[^1];

        // Start with the root followed by the file name
        string shortenedPath = $"{root}...{separator}{lastPart}";

        // If even the shortest path (root + last part) is too long, truncate further
        if (shortenedPath.Length > maxLength)
        {
            // Example: root "C:\" (3 chars) and maxLength 20 leave 13 characters; the file name
            // keeps its first 10 and gains "...".
            int charsForFileName = maxLength - (root.Length + 4); // 4 accounts for the three dots and separator
            // Three of those characters go to the "..." after the kept part of the file name.
            if (charsForFileName <= 3)
            {
                return root + "..."; // Safely return if maxLength is too short
            }
            string truncatedFileName = lastPart.Substring(0, charsForFileName - 3) + "...";
            shortenedPath = $"{root}...{separator}{truncatedFileName}";
            return shortenedPath;
        }

        // Add directories back one by one, starting next to the file name
        for (int i = parts.Length - 2; i >= 0; i--)
        {
            // Each pass keeps parts i through the last, so directories are added from the file
            // name outward and the loop stops at the first candidate longer than maxLength.
            string tempPath = $"{root}...{separator}{string.Join(separator.ToString(), parts, i, parts.Length - i)}";
            if (tempPath.Length > maxLength)
            {
                break;
            }
            shortenedPath = tempPath;
        }

        return shortenedPath;
    }

    public static string ToCorrectFileName(this string filePath, string rootPath)
    {
        if (Path.IsPathRooted(filePath))
        {
            return filePath;
        }
        var rootDir = Path.GetFileName(rootPath);
        // A relative path that begins with the project folder's own name is resolved against the
        // folder above the root, so that name does not appear twice.
        if (filePath.StartsWith(rootDir + Path.DirectorySeparatorChar))
        {
            var parentOfRoot = Path.GetDirectoryName(rootPath);
            if (parentOfRoot is not null)
            {
                var newFullPath = Path.Combine(parentOfRoot, filePath);
                if (System.IO.File.Exists(newFullPath))
                {
                    return newFullPath;
                }
            }
        }
        // Separators are normalized before combining; the input is returned unchanged when no file
        // exists at the result.
        var fullPath = Path.Combine(rootPath, FilePaths.NormalizePath(filePath));
        if (System.IO.File.Exists(fullPath))
        {
            return fullPath;
        }

        return filePath;
    }

    public static bool IsTempFile(this string filePath)
    {
        // The "~" check is case-sensitive; the two extension checks ignore case.
        if (filePath.EndsWith("~") || filePath.ToLower().EndsWith(".tmp") || filePath.ToLower().EndsWith(".~tmp"))
        {
            return true;
        }
        return false;
    }

    public static string NormalizePath(this string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return path; // Return the path as is if it's null or empty
        }

        // Replace either type of slash with the OS's standard directory separator
        return path.Replace('\\', Path.DirectorySeparatorChar)
                   .Replace('/', Path.DirectorySeparatorChar);
    }

    public static bool IsLikelyIncompletePath(string path)
    {
        // Check if the path is null or empty or if it's not an absolute path
        if (string.IsNullOrEmpty(path) || !Path.IsPathRooted(path))
        {
            return true;  // Return true if the path doesn't look complete.
        }

        // Check if the path segments are fewer than the required for a complete path depending on system
        if (path.Split(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }).Length <= 2)
        {
            return true;  // Probably not a complete path if there are too few segments.
        }

        // Check for patterns commonly found in model completions that are not file paths.
        if (path.StartsWith("./") || path.StartsWith("../"))
        {
            return true;  // These patterns are typically not used for direct file paths.
        }

        // Less likely a path if it lacks a directory structure and file name pattern
        if (!path.Contains("/") && !path.Contains("\\"))
        {
            return true;  // It's not likely a file path if there are no directory separators.
        }

        // If none of the above conditions were met, it might be a valid path.
        return false;
    }
}
