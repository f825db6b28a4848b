/*
 * Builds a plain-text table of file, character and line counts per extension over every file the
 * FileTreeService returns. Extensions are lowercased and grouped without regard to case, and files
 * with no extension share the empty key.
 */
using Microsoft.Extensions.Logging;
using TeldeLia.Models;
using TeldeLia.Services.File;

namespace TeldeLia.Services;

public class ReportService
{
    private readonly ILogger<ReportService> _logger;
    private readonly FileTreeService _fileTreeService;

    public ReportService(
        ILogger<ReportService> logger,
        FileTreeService fileTreeService)
    {
        _logger = logger;
        _fileTreeService = fileTreeService;            
    }
    public async Task<string> GetStatsReport()
    {
        var files = _fileTreeService.GetAllFiles();

        var stats = new Dictionary<string, FileStats>(StringComparer.OrdinalIgnoreCase);

        foreach (var file in files)
        {
            var fileExtension = Path.GetExtension(file.Name).ToLowerInvariant();

            if (!stats.TryGetValue(fileExtension, out var fileStats))
            {
                fileStats = new FileStats();
                stats[fileExtension] = fileStats;
            }
            // The file is counted before it is read, so a file that fails to read still adds to
            // Count but not to Chars or Loc.
            fileStats.Count++;
            try
            {
                var content = await File.Utils.ReadFile(file.FullPath);
                fileStats.Chars += content.Length;
                // Lines are counted as newline splits, so text ending in a newline counts one
                // extra: "a\nb\n" gives 3.
                fileStats.Loc += content.Split('\n').Length;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error reading fullPath {file.Name}: {ex.Message}");
            }
        }

        var report = "Stats:\n\n";
        report += $"{"Extension",-20} {"Files",-10} {"Characters",-15} {"Lines of Code",-15}\n";
        report += new string('-', 60) + "\n";
        // Rows follow the dictionary's enumeration order and are not sorted.
        foreach (var kvp in stats)
        {
            var extension = kvp.Key;
            var fileStats = kvp.Value;
            report += $"{extension,-20} {fileStats.Count,-10} {fileStats.Chars,-15} {fileStats.Loc,-15}\n";
        }

        return report;
    }

    private class FileStats
    {
        public int Count { get; set; }
        public int Chars { get; set; }
        public int Loc { get; set; }
    }

}
