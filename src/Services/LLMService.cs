/*
 * Sends a conversation to the model client chosen by the selected model's code, then rewrites the
 * file path of every returned code change so it lands under the configured local root rather than
 * in the .teldelia folder or outside the root. After a call that returns no error, one transaction
 * is reported to the users endpoint, with token counts only in cc_mode. An exception raised during
 * the call becomes the result's error message and raises OnClearWorkspace. LLMProcessingStarted
 * fires before the call, and LLMProcessingCompleted fires after the elapsed time is stored on the
 * result.
 */
using System.Diagnostics;
using System.IO;
using Anthropic;
using TeldeLia.Models;
using TeldeLia.Services.Endpoints;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.LLMs;
using TeldeLia.Services.Paths;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Uno.Extensions;

namespace TeldeLia.Services;

public sealed class LLMService
{
    /// <summary>
    /// Resolves the model client as a keyed service in GetLLMClient.
    /// </summary>
    private readonly IServiceProvider _serviceProvider;
    private readonly ISettingsService _settings;
    private readonly LLMStatsService _statsService;
    /// <summary>
    /// Supplies the files chosen in the tree; CorrectFileName uses them to complete partial paths.
    /// </summary>
    private readonly SelectionService _selectionService;
    private readonly TeldeLia.Services.Endpoints.IUsersEndpoint _usersEndpoint;
    private readonly ILogger<LLMService> _logger;
    public event EventHandler? LLMProcessingStarted;
    public event EventHandler? LLMProcessingCompleted;
    /// <summary>
    /// Raised from each catch branch in GetResponse, after the error message is set on the result.
    /// </summary>
    public event Action OnClearWorkspace;
    public LLMService(
        IServiceProvider serviceProvider,
        ISettingsService settings,
        LLMStatsService statsService,
        SelectionService selectionService,
        TeldeLia.Services.Endpoints.IUsersEndpoint usersEndpoint,
        ILogger<LLMService> logger)
    {
        _serviceProvider = serviceProvider;
        _settings = settings;
        _statsService = statsService;
        _selectionService = selectionService;
        _usersEndpoint = usersEndpoint;
        _logger = logger;
    }
    /// <summary>
    /// Maps a suggested path away from the .teldelia folder and from roots that do not exist. A
    /// client derived from LLMBase supplies its own rule and the checks below are skipped.
    /// </summary>
    private string RedirectFromCCFolder(string path)
    {
        var llmBase = GetLLMClient() as LLMBase;
        if(llmBase != null)
        {
            return llmBase.RedirectFromCCFolder(path);
        }
        
        var normalizedPath = FilePaths.NormalizePath(path);
        
        // Check if path contains .teldelia and redirect to LocalRootPath if needed
        if (normalizedPath.Contains(".teldelia"))
        {
            _logger?.LogWarning("Attempted to use restricted folder: " + normalizedPath);
            var localRootPath = _settings.GetSetting<string>("LocalRootPath");
            if (!string.IsNullOrEmpty(localRootPath))
            {
                // Only the file name is kept, so any subfolders under .teldelia are flattened into
                // the root.
                var newPath = Path.Combine(localRootPath, Path.GetFileName(path));
                _logger?.LogInformation("Redirecting from .teldelia folder to root path: " + newPath);
                return FilePaths.NormalizePath(newPath);
            }
        }
        // Check if path is incorrectly rooted (neither the file nor its directory exists)
        else if (Path.IsPathRooted(normalizedPath) && !System.IO.File.Exists(normalizedPath) && 
            !Directory.Exists(Path.GetDirectoryName(normalizedPath)))
        {
            _logger?.LogWarning("Path may be incorrectly rooted: " + normalizedPath);
            var localRootPath = _settings.GetSetting<string>("LocalRootPath");
            if (!string.IsNullOrEmpty(localRootPath))
            {
                // By default only the file name survives, so with root D:\proj a missing
                // C:\old\src\a.cs becomes D:\proj\a.cs.
                string pathWithoutRoot = Path.GetFileName(path);
                
                // A relative path with subfolders is kept whole, so its folder structure is
                // rebuilt under the root.
                if(path.Contains("\\") && !Path.IsPathRooted(path))
                {
                    pathWithoutRoot = path;
                }
                var redirectedPath = Path.Combine(localRootPath, pathWithoutRoot);
                _logger?.LogInformation("Redirecting to root path: " + redirectedPath);
                return FilePaths.NormalizePath(redirectedPath);
            }
        }
        
        // Paths that exist or are not rooted, and any path when LocalRootPath is unset, come back
        // only normalized.
        return normalizedPath;
    }

    /// <summary>
    /// Resolves a model-suggested file name to a full path. New files (no oldCode) go under the
    /// local root or beside the first selected file, and existing files are matched by name against
    /// the selected files. Each branch passes the path, or its folder, through
    /// RedirectFromCCFolder.
    /// </summary>
    private string CorrectFileName(string fileName, string? oldCode = null)
    {
        _logger?.LogInformation($"CorrectFileName - Input: {fileName}, HasOldCode: {!string.IsNullOrEmpty(oldCode)}");
        
        // If oldCode is null or empty, this is a new file
        if (string.IsNullOrEmpty(oldCode))
        {
            _logger?.LogInformation("Processing new file path: " + fileName);
            
            // Check if fileName contains directory separators - it might be a relative path with subdirectories
            if (!Path.IsPathRooted(fileName) && fileName.Contains("\\"))
            {
                _logger?.LogInformation("Detected relative path with subdirectories: " + fileName);
                
                // Get the root path from settings
                var localRootPath = _settings.GetSetting<string>("LocalRootPath");
                if (!string.IsNullOrEmpty(localRootPath))
                {
                    // Combine with root path to resolve correct location
                    var resolvedPath = FilePaths.NormalizePath(Path.Combine(localRootPath, fileName));
                    _logger?.LogInformation("Combined with root path: " + resolvedPath);
                    
                    resolvedPath = RedirectFromCCFolder(resolvedPath);
                    return resolvedPath;
                }
            }
            
            var newFileName = FilePaths.NormalizePath(fileName);
            newFileName = RedirectFromCCFolder(newFileName);
            
            // Check if it's an incomplete path
            if (FilePaths.IsLikelyIncompletePath(newFileName))
            {
                var selectedFiles = _selectionService.GetSelectedFiles();
                _logger?.LogInformation($"New file with incomplete path. Selected files count: {selectedFiles.Count}");
                
                // With no selection, the normalized name is returned as it stands.
                if (selectedFiles.Count > 0)
                {
                    // For new files with incomplete paths, get the directory of the first selected file
                    var selectedDir = Path.GetDirectoryName(selectedFiles[0].FullPath);
                    if (!string.IsNullOrEmpty(selectedDir))
                    {
                        //check if selectedDir contains .teldelia
                        selectedDir = RedirectFromCCFolder(selectedDir);
                        
                        var resolvedPath = FilePaths.NormalizePath(Path.Combine(selectedDir, Path.GetFileName(newFileName)));
                        _logger?.LogInformation("New file path resolved from selected file: " + resolvedPath);
                        return resolvedPath;
                    }
                }
            }
            
            _logger?.LogInformation("New file detected, normalized path: " + newFileName);
            return newFileName;
        }

        // For existing files, check if we need to find the complete path
        if (FilePaths.IsLikelyIncompletePath(fileName))
        {
            _logger?.LogInformation("Incomplete path detected: " + fileName);
            var selectedFiles = _selectionService.GetSelectedFiles();
            _logger?.LogInformation($"Selected files count: {selectedFiles.Count}");
            // Matching is by file name only, ignoring case, and takes the first hit, so two
            // selected files with the same name resolve to whichever comes first.
            var matchingFile = selectedFiles.FirstOrDefault(f => 
                Path.GetFileName(f.FullPath).Equals(Path.GetFileName(fileName), StringComparison.OrdinalIgnoreCase));
            
            if (matchingFile != null)
            {
                _logger?.LogInformation("Found matching file: " + matchingFile.FullPath);
                fileName = matchingFile.FullPath;
            }
            else
            {
                // An unmatched name continues with the incomplete path as given.
                _logger?.LogInformation("No matching file found in selected files");
            }
        }

        var result = FilePaths.NormalizePath(fileName);
        result = RedirectFromCCFolder(result);
        _logger?.LogInformation("CorrectFileName - Final result: " + result);
        return result;
    }

    /// <summary>
    /// Final check applied after CorrectFileName. A path that resolves outside LocalRootPath is
    /// replaced by its file name directly under the root, while paths inside the root are returned
    /// unchanged and not normalized.
    /// </summary>
    private string KeepInsideRoot(string path)
    {
        var localRootPath = _settings.GetSetting<string>("LocalRootPath");
        if (string.IsNullOrEmpty(localRootPath) || string.IsNullOrEmpty(path))
        {
            return path;
        }

        // Trimming the trailing separator lets the root be compared both as an exact match and as
        // a prefix followed by one separator.
        var root = Path.TrimEndingDirectorySeparator(Path.GetFullPath(localRootPath));
        var fullPath = Path.GetFullPath(Path.IsPathRooted(path) ? path : Path.Combine(root, path));
        // Adding the separator to the prefix check keeps a sibling such as D:\proj2 from counting
        // as inside D:\proj.
        if (string.Equals(fullPath, root, StringComparison.OrdinalIgnoreCase) ||
            fullPath.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
        {
            return path;
        }

        // With root D:\proj, C:\temp\x.py becomes D:\proj\x.py; relative paths are resolved
        // against the root first, so ..\x.py is pulled back in the same way.
        var name = Path.GetFileName(fullPath);
        // A path ending in a separator has no file name to keep; inside GetResponse this exception
        // reaches the general catch and becomes an error message.
        if (string.IsNullOrEmpty(name))
        {
            throw new InvalidOperationException("Invalid file path: " + path);
        }

        var redirectedPath = FilePaths.NormalizePath(Path.Combine(root, name));
        _logger?.LogWarning("Path outside root path, redirecting to: " + redirectedPath);
        return redirectedPath;
    }

    /// <summary>
    /// Runs one model request and returns its result with corrected paths, any error text and the
    /// elapsed time. Exceptions raised in the try block are reported through ErrorMessage.
    /// </summary>
    public async Task<LLMGetResponseResult> GetResponse(LLMConversation[] conversation)
    {
        var stopWatch = Stopwatch.StartNew();
        LLMProcessingStarted?.Invoke(this, EventArgs.Empty);

        // Preset so the catch branches have a result to write into when the client call throws
        // before assigning one.
        var result = new LLMGetResponseResult();
        try
        {

            result = await GetLLMClient().GetResponse(conversation);

            // Process all code changes before setting the result
            for (int i = 0; i < result.CodeChanges.Count; i++)
            {
                var change = result.CodeChanges[i];
                // CorrectFileName completes and redirects the name first, then KeepInsideRoot
                // checks it against the root; the root check works on the completed path.
                var correctedFileName = KeepInsideRoot(CorrectFileName(change.FileName, change.OldCode));
                // The change is rebuilt rather than edited, keeping old code, new code and
                // comments as they were.
                result.CodeChanges[i] = new CodeChange(
                    correctedFileName,
                    change.OldCode,
                    change.NewCode,
                    change.Comments
                );
            }

            // Only calls that returned without an error message are counted.
            if (string.IsNullOrEmpty(result.ErrorMessage))
            {
                // Tracking failures are logged here and not rethrown, so a working response is
                // still returned.
                try
                {
                    _logger.LogInformation("Starting CountTransaction request");
                    // cc_mode is the only model whose token counts are reported; other models send
                    // zero for both.
                    var ccMode = _settings.GetSelectedLLMModel()?.Code == "cc_mode";
                    // Count transaction
                    var countResponse = await _usersEndpoint.CountTransaction(
                        new CountTransactionRequest
                        {
                            TransactionCount = 1,
                            IsCCModeTransaction = ccMode,
                            AppVersion = TeldeLiaUtils.DetermineVersion(),
                            TokenUsage = new TokenUsage
                            {
                                InputTokens = ccMode ? result.TokenUsage.InputTokens : 0,
                                OutputTokens = ccMode ? result.TokenUsage.OutputTokens : 0
                            }
                        },
                        CancellationToken.None);
                    _logger.LogInformation(
                        "CountTransaction Response - StatusCode: {StatusCode}, RequestUri: {RequestUri}, Method: {Method}, Version: {Version}",
                        countResponse.StatusCode,
                        countResponse.RequestMessage?.RequestUri,
                        countResponse.RequestMessage?.Method,
                        countResponse.Version);
                    
                    if (!countResponse.IsSuccessStatusCode)
                    {
                        _logger.LogWarning("Failed to track LLM transaction. StatusCode: {StatusCode}, ReasonPhrase: {ReasonPhrase}", 
                            countResponse.StatusCode, 
                            countResponse.ReasonPhrase);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Error tracking LLM transaction: {Message}", ex.Message);
                }
            }
        }
        catch (LLMTokenLimitExceededException ex)
        {
            // Known client exceptions pass their own message through; each catch from here on sets
            // the error, then raises OnClearWorkspace.
            result.ErrorMessage = ex.Message;
            OnClearWorkspace.Invoke();
        }
        catch (LLMContentFilteredException ex)
        {
            result.ErrorMessage = ex.Message;
            OnClearWorkspace.Invoke();
        }
        catch (LLMDeprecatedException ex)
        {
            result.ErrorMessage = ex.Message;
            OnClearWorkspace.Invoke();
        }
        catch (LLMAPIKeyNotSet ex)
        {
            result.ErrorMessage = ex.Message;
            OnClearWorkspace.Invoke();
        }
        catch (LLMAPIKeyNotFound ex)
        {
            result.ErrorMessage = ex.Message;
            OnClearWorkspace.Invoke();
        }
        catch (HttpRequestException ex) when (ex.StatusCode == System.Net.HttpStatusCode.Unauthorized)
        {
            // Only a 401 status is caught here; other HTTP errors fall to the general catch.
            result.ErrorMessage =
                "LLM: Authentication error. Please check your API key and ensure it's correct for the selected model.";
            OnClearWorkspace.Invoke();
        }
        catch (System.Text.Json.JsonException ex)
        {
            result.ErrorMessage =
                $"LLM: JSON parsing error: {ex.Message}. This may indicate an issue with the LLM response format.";
            OnClearWorkspace.Invoke();
        }
        catch (Exception ex)
        {
            // This also covers exceptions from path correction, such as KeepInsideRoot rejecting a
            // path that has no file name.
            result.ErrorMessage =
                $"LLM: An unexpected error occurred: {ex.Message}. Please try again or contact support if the problem persists.";
            OnClearWorkspace.Invoke();
        }

        // Timing and the completed event come after the try and its catches, so they run whether
        // the request succeeded or an error was caught.
        stopWatch.Stop();
        result.ElapsedTime = stopWatch.Elapsed;

        LLMProcessingCompleted?.Invoke(this, EventArgs.Empty);
        return result;
    }

    /// <summary>
    /// Resolves the client registered under the selected model's Code. It throws if no model is
    /// selected, and GetRequiredKeyedService throws if nothing is registered for that code.
    /// RedirectFromCCFolder calls it for every path it handles.
    /// </summary>
    public ILLMModel GetLLMClient()
    {
        ArgumentNullException.ThrowIfNull(_settings.GetSelectedLLMModel());
        return _serviceProvider.GetRequiredKeyedService<ILLMModel>(_settings.GetSelectedLLMModel()!.Code);
    }
}
