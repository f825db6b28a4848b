using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services;
public class FileSystemService
{
    private readonly ISettingsService _settingsService;
    private readonly ILogger<FileSystemService> _logger;

    public FileSystemService(ISettingsService _settingsService, ILogger<FileSystemService> _logger)
    {
        this._settingsService = _settingsService;
        this._logger = _logger;
    }

    /// <summary>
    /// True when the workspace root holds any entry besides the .teldelia folder; a missing root
    /// or an I/O error gives false.
    /// </summary>
    public bool HasRegularFiles()
    {
        string workspaceRootPath = _settingsService.GetSetting<string>("LocalRootPath");
        if (string.IsNullOrEmpty(workspaceRootPath) || !Directory.Exists(workspaceRootPath))
        {
            return false;
        }

        try
        {
            // Path to ignore
            string teldeLiaPath = Path.Combine(workspaceRootPath, ".teldelia");

            // Check if there are any files/folders except the ones we want to ignore
            foreach (var item in Directory.EnumerateFileSystemEntries(workspaceRootPath))
            {
                // Skip .teldelia folder
                if (item.Equals(teldeLiaPath, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // Found at least one file/folder that's not ignored
                return true;
            }

            // No regular files/folders found
            return false;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Error checking for regular files");
            return false;
        }
    }

    /// <summary>
    /// Tries an exact file name match first, ignoring case, then the best fuzzy match scoring above
    /// 0.6; otherwise returns the input path.
    /// </summary>
    public string FindFileWithCloseMatch(string filePath, IEnumerable<FileSystemItem> fileTree = null)
    {
        try
        {
            // Without fileTree only the file's own directory is searched, with no subfolders.
            string directory = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileName(filePath);
            string extension = Path.GetExtension(fileName);
            string fileNameWithoutExt = Path.GetFileNameWithoutExtension(fileName);

            // Create a list of all files to search
            var allFiles = new List<string>();

            // Use fileTree if provided, otherwise use directory
            if (fileTree != null)
            {
                // Collect all files from the file tree
                CollectAllFilesFromTree(fileTree, allFiles);
            }
            else if (!string.IsNullOrEmpty(directory) && Directory.Exists(directory))
            {
                // Fallback to direct directory search
                allFiles.AddRange(Directory.GetFiles(directory));
            }
            else
            {
                return filePath; // No valid source to search
            }

            // First, check for exact match
            foreach (var existingFile in allFiles)
            {
                if (string.Equals(Path.GetFileName(existingFile), fileName, StringComparison.OrdinalIgnoreCase))
                {
                    return existingFile; // Return exact match
                }
            }

            // If no exact match, look for close matches
            string bestMatch = filePath;
            double bestScore = 0;

            foreach (var existingFile in allFiles)
            {
                var existingFileName = Path.GetFileName(existingFile);
                var existingFileNameWithoutExt = Path.GetFileNameWithoutExtension(existingFileName);
                var existingExtension = Path.GetExtension(existingFileName);

                // Calculate similarity score
                double nameScore = CalculateStringSimilarity(fileNameWithoutExt, existingFileNameWithoutExt);
                double extensionScore = string.Equals(extension, existingExtension, StringComparison.OrdinalIgnoreCase) ? 0.3 : 0;

                // The name counts 0.7 and a matching extension adds 0.3. With the same extension,
                // a name similarity of at least 0.43 is needed; without it, a score above 0.6
                // needs a name similarity above about 0.86.
                double totalScore = (nameScore * 0.7) + extensionScore;

                if (totalScore > bestScore && totalScore > 0.6)
                {
                    bestScore = totalScore;
                    bestMatch = existingFile;
                }
            }

            // Any accepted match has a score above 0.6, so bestScore above 0 means a match was
            // found.
            if (bestScore > 0)
            {
                return bestMatch;
            }

            return filePath; // Return original if no good matches found
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, $"Error finding close match for file {filePath}");
            return filePath; // Return original filePath on error
        }
    }

    // Helper method to collect files from file tree
    private void CollectAllFilesFromTree(IEnumerable<FileSystemItem> items, List<string> files)
    {
        foreach (var item in items)
        {
            if (!item.IsDirectory)
            {
                // Directories whose Children is null or empty add nothing.
                files.Add(item.FullPath);
            }
            else if (item.Children?.Any() == true)
            {
                CollectAllFilesFromTree(item.Children, files);
            }
        }
    }

    /// <summary>
    /// Returns 1 minus the case-insensitive edit distance divided by the longer length; "main" and
    /// "mian" give 1 - 2/4 = 0.5.
    /// </summary>
    private double CalculateStringSimilarity(string s1, string s2)
    {
        if (string.IsNullOrEmpty(s1) || string.IsNullOrEmpty(s2))
            return 0;

        // Convert to lowercase for case-insensitive comparison
        s1 = s1.ToLowerInvariant();
        s2 = s2.ToLowerInvariant();

        // Levenshtein distance implementation
        int[,] d = new int[s1.Length + 1, s2.Length + 1];

        for (int i = 0; i <= s1.Length; i++)
            d[i, 0] = i;

        for (int j = 0; j <= s2.Length; j++)
            d[0, j] = j;

        for (int i = 1; i <= s1.Length; i++)
        {
            for (int j = 1; j <= s2.Length; j++)
            {
                int cost = (s1[i - 1] == s2[j - 1]) ? 0 : 1;
                d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
            }
        }

        int maxLen = Math.Max(s1.Length, s2.Length);
        // Never reached, since both strings were checked as non-empty above.
        if (maxLen == 0) return 1.0;

        return 1.0 - ((double)d[s1.Length, s2.Length] / maxLen);
    }
}
