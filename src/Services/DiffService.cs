/*
 * Turns LLM-proposed code changes into per-file change sets, applies them in memory to current
 * file contents, and moves a cursor through the results for a diff view. SetupCodeChanges drives
 * the flow: it validates the input, groups changes by file name, applies each group in order
 * through CodeChangeService, and records applied and failed changes as separate FileCodeChanges
 * entries in LLMCodeChanges. It then compares a hash of the whole set against a history kept in
 * settings to flag repeats. The navigation members share _currentDiffIndex over LLMCodeChanges,
 * and setup does not reset that index, so ResetDiffIndex is what puts it back before the first
 * entry.
 */
using System.Security.Cryptography;
using System.Text;
using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.Paths;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Navigation;

namespace TeldeLia.Services;
public class DiffService
{
    private readonly ILogger _logger;
    private readonly INavigator _navigator;
    private readonly ISettingsService _settingsService;
    private readonly CodeChangeService _codeChangeService;

    /// <summary>
    /// Cursor into LLMCodeChanges: -1 means before the first entry and Count means past the last;
    /// it starts at 0.
    /// </summary>
    private int _currentDiffIndex { get; set; }
    /// <summary>
    /// Rebuilt by ProcessCodeChanges; one file may appear twice, once with New status for its
    /// applied changes and once with Failed status for the rest.
    /// </summary>
    public IList<FileCodeChanges> LLMCodeChanges { get; set; } = new List<FileCodeChanges>();
    private IList<CodeChange> _codeChanges = new List<CodeChange>();
    /// <summary>
    /// Keeps its earlier value when a setup yields no file changes; an empty input list clears it.
    /// </summary>
    public bool DuplicateChangeSetDetected { get; private set; }

    public DiffService(ILogger<DiffService> logger, ISettingsService settingsService, INavigator navigator, CodeChangeService codeChangeService)
    {
        _logger = logger;
        _settingsService = settingsService;
        _navigator = navigator;
        _codeChangeService = codeChangeService;
    }

    /// <summary>
    /// The per-change hashes are sorted before joining, so the result does not depend on file or
    /// change order: hashes "b" and "a" both give the Base64 SHA-256 of "a|b".
    /// </summary>
    public string ComputeLLMChangeSetHash()
    {
        // Simply combine the hashes of all changes
        // This keeps things fast but still accurate
        var allHashes = LLMCodeChanges
                       .SelectMany(fc => fc.Changes.Select(c => c.GetChangeHash()))
                       .OrderBy(h => h); // Order for consistent hashing

        // compute final hash
        using var sha256 = SHA256.Create();
        var combinedBytes = Encoding.UTF8.GetBytes(string.Join("|", allHashes));
        return Convert.ToBase64String(sha256.ComputeHash(combinedBytes));
    }

    /// <summary>
    /// Passed unchanged to CodeChangeService.ProcessCodeChange for every change.
    /// </summary>
    public bool TestOldNotFound { get; set; } = false;

    public async Task<(string, CodeChangeResult, string)> ShowCurrentDiff(FileCodeChanges currentChange, string currentSelectedFileName, IList<FileItem> selectedFiles)
    {
        // A Failed entry returns no code, the OCNF result and one message; the message is the same
        // text for every change, so Distinct leaves a single line.
        if (currentChange.Status == CodeChangeStatus.Failed)
        {
            // Create distinct error messages
            var uniqueMessages = currentChange.Changes
                .Select(change => "You can manually copy the changes shown on the left side to the right side or try SEND again.")
                .Distinct()
                .ToList();

            var errorMessage = "Code change failed: " + string.Join("\n", uniqueMessages);
            return (string.Empty, CodeChangeResult.OCNF, errorMessage);
        }

        // Only the last change's ProcessResult code is used; an entry with no changes yields an
        // empty string.
        string finalNewCode = currentChange.Changes.LastOrDefault()?.ProcessResult.Code ?? string.Empty;
        // Empty file content is treated as a missing file, so empty content against empty final
        // code gives NoChange with the not-found note rather than the no-changes note.
        string originalCode = await File.Utils.GetFileContent(_logger, currentChange.FileName);
        bool fileExists = !string.IsNullOrEmpty(originalCode);
        var compareResult = originalCode == finalNewCode
            ? CodeChangeResult.NoChange
            : CodeChangeResult.Success;
        string note = compareResult == CodeChangeResult.NoChange
            ? (fileExists ? "No changes needed - the code already matches what was requested." : "The original code or file provided by the LLM was not found. You can manually edit the code on the right side based on the response on the left side or try resubmitting the request.")
            : "Changes applied successfully";

        return (finalNewCode, compareResult, note);
    }

    // set up the LLMCodeChanges
    public async Task SetupCodeChanges(IList<CodeChange> codeChanges)
    {
        // reset changes to ensure there's nothing left over
        _codeChanges = new List<CodeChange>();

        // _codeChanges is cleared before this check, so a null argument still discards the earlier
        // input; this exception is thrown outside the try and is not wrapped.
        ArgumentNullException.ThrowIfNull(codeChanges);

        // An empty list also clears the previous response's file changes and duplicate flag.
        if (!codeChanges.Any())
        {
            _logger.LogWarning("Empty code changes list received");
            LLMCodeChanges.Clear();
            DuplicateChangeSetDetected = false;
            return;
        }

        _logger.LogInformation($"Setting up {codeChanges.Count} code changes");

        // Validation and processing failures are rethrown as InvalidOperationException with the
        // original as inner exception; hashing errors are swallowed inside ProcessCodeChangesHash
        // and never reach here.
        try
        {
            // Validate code changes before proceeding
            ValidateCodeChanges(codeChanges);

            // ProcessCodeChanges reads _codeChanges, so it must be assigned first;
            // ProcessCodeChangesHash then hashes the rebuilt LLMCodeChanges.
            _codeChanges = codeChanges;
            await ProcessCodeChanges();
            await ProcessCodeChangesHash();

            _logger.LogInformation($"Successfully processed {LLMCodeChanges.Count} file changes");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error setting up code changes");
            throw new InvalidOperationException("Failed to setup code changes", ex);
        }
    }

    /// <summary>
    /// Only an empty file name is rejected; a relative path not starting with "." just logs a
    /// warning, e.g. "src/a.cs" warns while "./src/a.cs" and rooted paths do not.
    /// </summary>
    private void ValidateCodeChanges(IList<CodeChange> codeChanges)
    {
        foreach (var change in codeChanges)
        {
            if (string.IsNullOrEmpty(change.FileName))
            {
                throw new ArgumentException("Code change missing filename", nameof(codeChanges));
            }

            // Check for invalid path characters or patterns
            if (!Path.IsPathRooted(change.FileName) && !change.FileName.StartsWith("."))
            {
                _logger.LogWarning($"Potentially invalid file path format: {change.FileName}");
            }
        }
    }

    // process all the changes to setup LLMFileChange
    public async Task ProcessCodeChanges()
    {
        // Works on whatever _codeChanges holds and clears LLMCodeChanges first, so a missing root
        // path leaves the list empty when the exception propagates.
        try
        {
            _logger.LogInformation("Starting to process code changes");

            LLMCodeChanges.Clear();
            string? rootPath = _settingsService.GetSetting<string>("LocalRootPath");

            if (string.IsNullOrEmpty(rootPath))
            {
                _logger.LogError("Root path not configured");
                throw new InvalidOperationException("Workspace root path not configured");
            }
            var fileGroups = GroupChangesByFile();
            foreach (var fileGroup in fileGroups)
            {
                _logger.LogInformation($"Processing changes for file: {fileGroup.Key}");
                await ProcessFileChanges(fileGroup, rootPath);
            }

            _logger.LogInformation($"Completed processing changes for {LLMCodeChanges.Count} files");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to process code changes");
            throw;
        }
    }

    /// <summary>
    /// Changes whose old and new code are identical are dropped; grouping uses the file name as
    /// given, before path correction.
    /// </summary>
    private IEnumerable<IGrouping<string, CodeChange>> GroupChangesByFile()
    {
        // Only process the changes that are actually there. If old code is not found, that file will not render properly
        return _codeChanges.Where(change => change.OldCode != change.NewCode).GroupBy(change => change.FileName);
    }

    /// <summary>
    /// A file can add up to two entries: one New with its applied changes and one Failed with the
    /// rest.
    /// </summary>
    private async Task ProcessFileChanges(IGrouping<string, CodeChange> fileGroup, string rootPath)
    {
        var fileName = fileGroup.Key;
        var (successfulChanges, failedChanges, finalNewCode) = await ProcessChangesForFile(fileGroup, rootPath);

        // Add successful changes to the main LLMCodeChanges list
        if (successfulChanges.Any())
        {
            AddFileChanges(fileName, successfulChanges, rootPath, CodeChangeStatus.New);
        }

        // Add failed changes with a status indicating they failed
        if (failedChanges.Any())
        {
            AddFileChanges(fileName, failedChanges, rootPath, CodeChangeStatus.Failed);
        }
    }

    private async Task<(List<CodeChange> successful, List<CodeChange> failed, string finalCode)> ProcessChangesForFile(IGrouping<string, CodeChange> fileGroup, string rootPath)
    {
        var failedChanges = new List<CodeChange>();
        var fileName = fileGroup.Key;
        var localFileName = FilePaths.ToCorrectFileName(fileName, rootPath);
        // Missing content becomes "" so the first change starts from empty text.
        var finalNewCode = await File.Utils.GetFileContent(_logger, localFileName) ?? "";

        foreach (var change in fileGroup)
        {
            // Each change is applied to the text produced by the previous one, so order within the
            // group matters.
            var response = _codeChangeService.ProcessCodeChange(change, finalNewCode, TestOldNotFound);

            // NoChange, Success and NewFile count as applied; any other result marks the change
            // failed.
            if (response.Result is CodeChangeResult.NoChange or CodeChangeResult.Success or CodeChangeResult.NewFile)
            {
                // Change was successful
            }
            else
            {
                failedChanges.Add(change);
            }

            // The running text takes response.Code whatever the result, so later changes see it.
            finalNewCode = response.Code;
        }

        // Except removes failed changes by equality and, being a set operation, also collapses
        // duplicate changes in the applied list.
        return (fileGroup.Except(failedChanges).ToList(), failedChanges, finalNewCode);
    }

    private void AddFileChanges(string fileName, List<CodeChange> changes, string rootPath, CodeChangeStatus status)
    {
        // FileName holds the corrected local path used for reading; OriginalFileName keeps the
        // name from the change.
        var fileChange = new FileCodeChanges
        {
            FileName = FilePaths.ToCorrectFileName(fileName, rootPath),
            OriginalFileName = fileName,
            Status = status
        };
        changes.ForEach(fileChange.Changes.Add);
        LLMCodeChanges.Add(fileChange);
    }

    /// <summary>
    /// Errors are logged and not rethrown, so a settings failure leaves DuplicateChangeSetDetected
    /// as it was.
    /// </summary>
    private async Task ProcessCodeChangesHash()
    {
        try
        {
            // Get previously processed change sets
            var previousHashString = _settingsService.GetSetting<string>("PreviousChangeHashes");
            if (string.IsNullOrEmpty(previousHashString))
            {
                // Initialize with empty string
                previousHashString = string.Empty;
            }

            // History is a comma-separated list of Base64 hashes; Base64 contains no commas, so
            // splitting recovers each hash intact.
            var previousHashes = new HashSet<string>(!string.IsNullOrEmpty(previousHashString) ? previousHashString.Split(',', StringSplitOptions.RemoveEmptyEntries) : []);

            // Only compute if we have changes to process
            if (LLMCodeChanges.Count > 0)
            {
                var currentHash = ComputeLLMChangeSetHash();

                // Check if this exact change set was already processed
                if (previousHashes.Contains(currentHash))
                {
                    _logger.LogInformation("Duplicate change set detected with hash: {Hash}", currentHash);
                    DuplicateChangeSetDetected = true;
                }
                else
                {
                    // Add this change set to history
                    previousHashes.Add(currentHash);

                    // Keep history manageable - keep last 100 unique change sets
                    if (previousHashes.Count > 100)
                    {
                        // Past 100 entries, one entry is dropped: the first in the set's
                        // enumeration order.
                        previousHashes.Remove(previousHashes.First());
                    }

                    // Only unseen sets are written back; a duplicate leaves the stored history
                    // untouched.
                    _settingsService.SetSetting("PreviousChangeHashes", string.Join(",", previousHashes));
                    DuplicateChangeSetDetected = false;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error processing code change hashes");
        }
    }

    private static readonly string s_FileSeperator = new('=', 60);

    public string ShowChanges(string llmAssistantMessages)
    {
        var sb = new StringBuilder();
        sb.AppendLine(llmAssistantMessages);
        // The separator is 60 '=' characters and also follows each file's change text.
        sb.AppendLine($"\n{s_FileSeperator}\n");

        foreach (var change in LLMCodeChanges)
        {
            change.AppendChangesText(sb);
            sb.AppendLine($"\n{s_FileSeperator}\n");
        }

        return sb.ToString();
    }

    public FileCodeChanges? GetCurrentChange()
    {
        // Null whenever the cursor is before the first entry or past the last.
        if (!IsExistCurrentDiffIndex()) { return null; }
        return LLMCodeChanges[_currentDiffIndex];
    }

    public bool IsExistCurrentDiffIndex()
    {
        return _currentDiffIndex >= 0 && _currentDiffIndex < LLMCodeChanges.Count;
    }

    public void ResetDiffIndex()
    {
        _currentDiffIndex = -1;
    }

    public bool BeforeFirstChange => _currentDiffIndex == -1;
    public bool AfterLastChange => _currentDiffIndex >= LLMCodeChanges.Count;

    public bool HasUnsavedChanges(bool isDiffDirty, bool isManualDiffDirty)
    {
        // Dirty flags count only while the cursor is on a real entry.
        return (isDiffDirty || isManualDiffDirty) && IsExistCurrentDiffIndex();
    }

    public void NextDiff()
    {
        // No upper bound; further calls past the end keep AfterLastChange true.
        _currentDiffIndex += 1;
    }

    public void PrevDiff()
    {
        // From past the end the cursor jumps to the last entry: with 3 entries and index 5 it
        // becomes 2; otherwise it steps back one.
        if (AfterLastChange)
        {
            _currentDiffIndex = LLMCodeChanges.Count - 1;
        }
        else
        {
            _currentDiffIndex -= 1;
        }
    }

    public int GetCurrentIndex => _currentDiffIndex;
}
