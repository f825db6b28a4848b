using System.Diagnostics;
using System.Text.RegularExpressions;
using TeldeLia.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Windows.UI;

namespace TeldeLia.Services
{
    /// <summary>
    /// Service for handling project compilation and batch file execution
    /// </summary>
    public class CompileService
    {
        private readonly ILogger<CompileService> _logger;
        private readonly ISettingsService _settingsService;
        
        // Marker for compiler output path in batch files
        public const string CompilerOutputMarker = "Compiler-Output:";

        public CompileService(ILogger<CompileService> _logger, ISettingsService _settingsService)
        {
            this._logger = _logger;
            this._settingsService = _settingsService;
        }
        
        /// <summary>
        /// Extracts the compiler output path from a batch file
        /// </summary>
        /// <param name="batchFilePath">Path to the batch file</param>
        /// <returns>The extracted output path or empty string if not found</returns>
        public async Task<string> ExtractCompilerOutputPath(string batchFilePath)
        {
            try
            {
                if (!System.IO.File.Exists(batchFilePath))
                {
                    _logger.LogWarning($"Batch file not found: {batchFilePath}");
                    return string.Empty;
                }

                // Read the batch file content
                string[] lines = await System.IO.File.ReadAllLinesAsync(batchFilePath);
                _logger.LogInformation($"Scanning {lines.Length} lines in batch file for compiler output path");
                
                // First, try to find the direct output path with Compiler-Output: marker
                string outputPath = ExtractOutputPathFromLines(lines, batchFilePath);
                // The marker line takes priority; SET variables are read only when no quoted
                // marker path was found. Any failure, including an unreadable file, is logged and
                // ends in an empty string, so callers test for empty instead of catching.
                if (!string.IsNullOrEmpty(outputPath))
                {
                    return outputPath;
                }
                
                // If direct path not found, look for OUTPUT_FILE variable
                _logger.LogInformation("Searching for environment variables in batch file");
                
                // Extract the variables we're looking for
                string? buildPath = null;
                string? outputFile = null;
                
                // Look for SET with BUILD_PATH and OUTPUT_FILE variables
                foreach (string line in lines)
                {
                    // The prefix match ignores case but needs exactly "SET NAME=" at the start of
                    // the line, so indented lines are not matched. A later SET of the same name
                    // overwrites an earlier one, so the last assignment wins.
                    if (line.StartsWith("SET BUILD_PATH=", StringComparison.OrdinalIgnoreCase))
                    {
                        buildPath = ExtractValueFromSetCommand(line);
                    }
                    else if (line.StartsWith("SET OUTPUT_FILE=", StringComparison.OrdinalIgnoreCase))
                    {
                        outputFile = ExtractValueFromSetCommand(line);
                    }
                }
                
                // If we found both variables, build the complete path
                if (!string.IsNullOrEmpty(buildPath) && !string.IsNullOrEmpty(outputFile))
                {
                    // Both values must be non-empty here. %BUILD_PATH% in OUTPUT_FILE takes the
                    // batch file's value; other %VAR% references resolve against the process
                    // environment.
                    _logger.LogInformation($"Constructed output path from variables: {outputFile}");
                    
                    // First expand any environment variables in the path
                    string expandedPath = Environment.ExpandEnvironmentVariables(outputFile.Trim('"')
                        .Replace("%BUILD_PATH%", buildPath.Trim('"'), StringComparison.OrdinalIgnoreCase));
                    // A relative result is resolved against the batch file's folder, e.g. batch in
                    // C:\proj\.teldelia with OUTPUT_FILE=..\bin\app.exe gives
                    // C:\proj\bin\app.exe.
                    _logger.LogInformation($"Resolved environment variables: {expandedPath}");
                    
                    // Make the path absolute if it's relative
                    if (!Path.IsPathRooted(expandedPath))
                    {
                        // Use the batch file directory as the base for resolution
                        expandedPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(batchFilePath), expandedPath));
                        _logger.LogInformation($"Resolved to absolute path: {expandedPath}");
                    }
                    // If it's already an absolute path but includes both the batch directory and another
                    // absolute path, this is likely incorrect (e.g., E:\dir1\dir2\E:\dir1\dir2\bin\Debug\file.exe)
                    else if (expandedPath.Contains(":\\") && expandedPath.StartsWith(Path.GetDirectoryName(batchFilePath)))
                    {
                        // Find any repeated path segments and remove them
                        int drivePos = expandedPath.LastIndexOf(":\\", StringComparison.Ordinal);
                        // drivePos > 0 keeps drivePos - 1 a valid start for the drive letter; the
                        // upper bound needs at least one character after ":\".
                        if (drivePos > 0 && drivePos < expandedPath.Length - 2)
                        {
                            // Extract just the absolute path from the drive letter onwards
                            expandedPath = expandedPath.Substring(drivePos - 1);
                            _logger.LogInformation($"Fixed path with incorrect prepending: {expandedPath}");
                        }
                    }
                    
                    // The path is returned without checking that the file exists.
                    return expandedPath;
                }

                _logger.LogWarning("No 'Compiler-Output:' marker or output file path found in batch file");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Failed to extract compiler output path from batch file: {batchFilePath}");
            }
            
            return string.Empty;
        }
        
        /// <summary>
        /// Check if the project can be compiled
        /// </summary>
        public bool CanCompile => !string.IsNullOrWhiteSpace(_settingsService.GetSetting<string>("CompileFilePath")!);
        
        /// <summary>
        /// Extracts the value from a SET command line (e.g., "SET BUILD_PATH=C:\path" -> "C:\path")
        /// </summary>
        private string ExtractValueFromSetCommand(string line)
        {
            // Splits at the first '=' only. "SET X=" with nothing after it gives empty.
            // Surrounding quotes are kept, e.g. SET OUTPUT_FILE="bin\app.exe" gives "bin\app.exe"
            // with its quotes, which the caller trims.
            int equalPos = line.IndexOf('=');
            if (equalPos >= 0 && equalPos < line.Length - 1)
            {
                // Extract everything after the equals sign
                return line.Substring(equalPos + 1).Trim();
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Extracts the output path from a set of command lines
        /// </summary>
        private string ExtractOutputPathFromLines(string[] lines, string batchFilePath)
        {
            // The first marker line holding a quoted pair wins. Marker lines without quotes are
            // skipped and the scan goes on.
            foreach (string line in lines)
            {
                if (line.Contains(CompilerOutputMarker, StringComparison.OrdinalIgnoreCase))
                {
                    // Extract path after marker
                    int startPos = line.IndexOf('"');
                    int endPos = line.LastIndexOf('"');
                    
                    // The path lies between the first and last double quote anywhere on the line,
                    // not only after the marker. A single quote fails endPos > startPos. An empty
                    // pair "" gives an empty path, which the caller treats as not found.
                    if (startPos >= 0 && endPos > startPos)
                    {
                        string outputPath = line.Substring(startPos + 1, endPos - startPos - 1);
                        _logger.LogInformation($"Found compiler output path: {outputPath}");
                        
                        // If the path contains environment variables like %BUILD_PATH%, try to resolve them
                        if (outputPath.Contains("%"))
                        {
                            // Build a dictionary of all SET variables defined in the batch file
                            Dictionary<string, string> envVars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                            
                            // SET lines count wherever they appear in the file, before or after
                            // the marker, and for a repeated name the last value wins.
                            foreach (string l in lines)
                            {
                                // Capture all SET statements to build our environment
                                if (l.StartsWith("SET ", StringComparison.OrdinalIgnoreCase) && l.Contains("="))
                                {
                                    // The split keeps any later '=' in the value, e.g. SET
                                    // OPTS=a=b gives key OPTS and value a=b.
                                    string[] parts = l.Substring(4).Split('=', 2);
                                    if (parts.Length == 2)
                                    {
                                        string key = parts[0].Trim();
                                        string value = parts[1].Trim().Trim('"');
                                        envVars[key] = value;
                                    }
                                }
                            }
                            
                            // Replace all %VAR% references with their values
                            foreach (var kvp in envVars)
                            {
                                // Replace matches "%KEY%" ignoring case, as batch files do. Names not
                                // defined by SET are then tried against the process environment;
                                // unknown names stay as %NAME%.
                                outputPath = outputPath.Replace($"%{kvp.Key}%", kvp.Value, StringComparison.OrdinalIgnoreCase);
                            }
                            
                            // Also try expanding system environment variables
                            outputPath = Environment.ExpandEnvironmentVariables(outputPath);
                            _logger.LogInformation($"Resolved environment variables: {outputPath}");
                        }
                        
                        // Fix possible path issues (such as duplicate path segments)
                        if (outputPath.Contains(":\\") && outputPath.StartsWith(Path.GetDirectoryName(batchFilePath)))
                        {
                            // Find any repeated path segments and remove them
                            int drivePos = outputPath.LastIndexOf(":\\", StringComparison.Ordinal);
                            // Same guard as in ExtractCompilerOutputPath.
                            if (drivePos > 0 && drivePos < outputPath.Length - 2)
                            {
                                // Extract just the absolute path from the drive letter onwards
                                outputPath = outputPath.Substring(drivePos - 1);
                                _logger.LogInformation($"Fixed path with incorrect prepending: {outputPath}");
                            }
                        }
                        
                        // Make the path absolute if it's relative
                        if (!Path.IsPathRooted(outputPath) && Path.IsPathRooted(batchFilePath))
                        {
                            // Combine the batch file's directory with the relative path
                            outputPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(batchFilePath), outputPath));
                            _logger.LogInformation($"Resolved to absolute path: {outputPath}");
                        }
                        
                        // A relative path is made absolute only when batchFilePath itself is
                        // rooted; otherwise it is returned relative.
                        return outputPath;
                    }
                }
            }
            
            // No marker line with a quoted path; the caller falls back to the SET variables.
            return string.Empty;
        }
    }
}
