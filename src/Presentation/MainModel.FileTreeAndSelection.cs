/*
 * Handles the project workspace side of the main model: it creates a project folder with its
 * .teldelia run.bat and rules.txt, lists files into the workspace, tracks which files are checked
 * for a request, filters the tree, restores history snapshots and reacts to disk changes.
 * Selections live in the selection service. They are mirrored into the SelectedFiles feed and
 * persisted as a JSON path list under the SelectedFiles setting, which RestoreSelectedFiles reads
 * back and prunes. Tree filtering is debounced by FilterFilesAsync before FilterFiles swaps
 * FilteredDirectoryStructure on the dispatcher. A FileSystemWatcher on LocalRootPath feeds
 * OnFileSystemChanged, which coalesces repeats of a change under a lock, updates the index and
 * refreshes the tree while keeping expanded folders and selected file sizes. Version restore
 * switches that watcher off while it copies.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text.Json;
using TeldeLia.Models;
using TeldeLia.Presentation.Dialogs;
using TeldeLia.Services;
using TeldeLia.Services.File;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.Paths;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

public partial record MainModel
{
    /// <summary>
    /// Creates a new project folder from the dialog's name and location. A true result from
    /// RetainUnsavedChanges stops here before any dialog opens, and a cancelled dialog does
    /// nothing. Validation failures are reported through HandleException and return without
    /// touching the disk.
    /// </summary>
    public async Task HandleCreateNewProject()
    {
        if (await RetainUnsavedChanges().ConfigureAwait(true))
            return;

        var newProjectDialog = new CreateNewProjectDialog(_settingsService);
        if (await newProjectDialog.ShowDialogAsync().ConfigureAwait(true))
        {
            var projectName = await newProjectDialog.GetProjectName().ConfigureAwait(true);
            var projectLocation = await newProjectDialog.GetProjectLocation().ConfigureAwait(true);

            // Both values are checked before Path.Combine, so an empty name can never resolve the
            // project path to the location folder itself.
            if (string.IsNullOrEmpty(projectName))
            {
                await HandleException("Project name cannot be empty.", null).ConfigureAwait(true);
                return;
            }

            if (string.IsNullOrEmpty(projectLocation))
            {
                await HandleException("Please select a project location.", null).ConfigureAwait(true);
                return;
            }

            var projectPath = Path.Combine(projectLocation, projectName);
            
            try
            {
                // An existing folder is refused rather than reused, so an older project is never
                // overwritten by the template files written below.
                if (Directory.Exists(projectPath))
                {
                    await HandleException($"A project with name '{projectName}' already exists at this location.", null).ConfigureAwait(true);
                    return;
                }

                // The project folder exists before InitializeProject runs. The .teldelia files are
                // added afterwards, and each one is written only when absent, so anything already
                // placed there is kept.
                Directory.CreateDirectory(projectPath);
                await InitializeProject(projectPath).ConfigureAwait(true);

                var ccFolderPath = Path.Combine(projectPath, ".teldelia");
                var runBatPath = Path.Combine(ccFolderPath, "run.bat");
                var rulesTxtPath = Path.Combine(ccFolderPath, "rules.txt");

                if (!Directory.Exists(ccFolderPath))
                {
                    Directory.CreateDirectory(ccFolderPath);
                }

                if (!File.Exists(runBatPath))
                {
                    // run.bat is created empty.
                    await File.WriteAllTextAsync(runBatPath, "", cancellationToken: default).ConfigureAwait(true);
                }

                if (!File.Exists(rulesTxtPath))
                {
                    // rules.txt is a fill-in template: a description line, the chosen language
                    // with at most one default hint, then blank headings for operating system,
                    // framework, coding style and common functions.
                    var selectedLanguage = await newProjectDialog.GetSelectedLanguage().ConfigureAwait(true);
                    var content = new System.Text.StringBuilder();
                    
                    // Add project description
                    content.AppendLine("App function: <enter short description>");

                    // Add language-specific defaults
                    content.AppendLine($"Language: {selectedLanguage}");
                    // The dialog's language text must match a case exactly. An unmatched value
                    // still gets its Language line but no hint line. For example, choosing Python
                    // yields "Language: Python" followed by the type-hints line.
                    switch (selectedLanguage)
                    {
                        case "HTML / CSS / JavaScript (Easy mode)":
                            content.AppendLine("- Use unpkg.com CDN for zero install build strategy");
                            break;
                        case "HTML / CSS / TypeScript":
                            content.AppendLine("- Configure TypeScript with default strict settings");
                            break;
                        case "HTML / CSS":
                            content.AppendLine("- Focus on semantic HTML and responsive design");
                            break;
                        case "Python":
                            content.AppendLine("- Use latest stable version features, include type hints");
                            break;
                        case "Node.js":
                            content.AppendLine("- Use ES modules when possible, include package.json");
                            break;
                        case "PowerShell":
                            content.AppendLine("- Target PowerShell 7+ for cross-platform compatibility");
                            break;
                        case "Batch File":
                            content.AppendLine("- Include error handling and documentation");
                            break;
                        case "Other":
                            content.AppendLine("- Follow language-specific best practices");
                            break;
                    }

                    // Add general coding standards
                    content.AppendLine("Operating system: ");
                    content.AppendLine("Framework:");
                    content.AppendLine("Coding style:");            
                    content.AppendLine("- Use single line comments where needed");            
                    content.AppendLine("- Use short modular functions and files");            
                    content.AppendLine("- Use a config file for adjustable values");
                    content.AppendLine("Common function used:");                        
                    content.AppendLine("- Show error msg: ");                        
                    content.AppendLine("- Show pop-up dlg:");            
                    content.AppendLine("- Read a setting:");

                    await File.WriteAllTextAsync(rulesTxtPath, content.ToString(), cancellationToken: default).ConfigureAwait(true);
                }

                // The refresh runs only after every write has finished, so it sees the completed
                // folder.
                await OnRefresh().ConfigureAwait(true);
                NextStepTip = "Describe your application in the Request box and click SEND.";

            }
            catch (Exception ex)
            {
                // Any failure from folder creation, initialization or the file writes ends here.
                // Whatever was already created stays on disk.
                await HandleException("Failed to create project: " + ex.Message, ex).ConfigureAwait(true);
            }
        }
    }

    /// <summary>
    /// Builds a plain text block: a header line, a root path line, an empty line, then one line per
    /// file. With header "Filtered Files:", root R and files a and b, the result is five lines: the
    /// header, R, a blank line, a, b.
    /// </summary>
    private string FormatFileList(string header, string rootPath, IEnumerable<string> files)
    {
        return string.Join(Environment.NewLine, 
            new[] { header, rootPath, string.Empty }.Concat(files));
    }

    public async Task HandleListFilteredFiles()
    {
        if (await RetainUnsavedChanges().ConfigureAwait(true))
        {
            return;
        }

        // The setting can be null when unset. string.Join writes a null element as an empty line,
        // so the root line is then blank.
        string? rootPath = _settingsService.GetSetting<string>("LocalRootPath");
        string filteredFilesMessage = FormatFileList(
            "Filtered Files:", 
            rootPath, 
            _fileTreeService.GetAllFilesHumanTree());
            
        await SetWorkspacePlainText(filteredFilesMessage, true).ConfigureAwait(true);
    }

    /// <summary>
    /// Unlike the filtered list, this one skips the unsaved-changes check, leaves the root line
    /// blank and lists every file's full path.
    /// </summary>
    public async Task HandleListFiles()
    {
        var output = FormatFileList(
            "List of all files in the project:", 
            string.Empty, 
            _fileTreeService.GetAllFiles().Select(f => f.FullPath));

        await SetWorkspacePlainText(output, true).ConfigureAwait(true);
    }
    
    public SelectionService SelectionService
    {
        get { return _selectionService; }
    }
    
    /// <summary>
    /// Moves the single last-clicked highlight. The previous item is cleared before the new one is
    /// flagged, so this method leaves at most one item with IsLastClicked. Directories still take
    /// the highlight but do not change the tip.
    /// </summary>
    public void HandleFileViewClick(FileSystemItem newItem)
    {
        if (_lastClickedItem != null)
        {
            _lastClickedItem.IsLastClicked = false;
        }

        _lastClickedItem = newItem;
        newItem.IsLastClicked = true;

        if(!newItem.IsDirectory)
        {
            NextStepTip = "After selecting a file for viewing you can edit it or enter a request in the Request box.";
        }
    }

    /// <summary>
    /// Reloads the selection saved by SaveSelectedFiles. Paths whose files no longer exist are
    /// dropped, and if any were dropped the pruned list is written back. If every saved file is
    /// gone, the selection service is left untouched but the setting is rewritten as an empty JSON
    /// array.
    /// </summary>
    private async Task RestoreSelectedFiles()
    {
        // Load saved selected files
        string? selectedFilesJson = _settingsService.GetSetting<string>("SelectedFiles");
        if (!string.IsNullOrEmpty(selectedFilesJson))
        {
            try
            {
                // Malformed JSON throws here and reaches the catch. The catch clears the setting,
                // so the same bad value is not parsed again on the next restore.
                var selectedFilesList = JsonSerializer.Deserialize<IList<string>>(selectedFilesJson);
                if (selectedFilesList != null && selectedFilesList.Any())
                {
                    // Filter out files that no longer exist
                    var existingFiles = selectedFilesList.Where(File.Exists).ToList();
                    if (existingFiles.Any())
                    {
                        _selectionService.SetSelectedFiles(existingFiles);
                        // The feed is refilled from the service rather than from existingFiles, so
                        // it shows whatever the service actually kept.
                        await SelectedFiles.UpdateAsync(c => _selectionService.GetSelectedFiles()).ConfigureAwait(true);
                    }

                    // Update settings if some files were removed
                    if (existingFiles.Count != selectedFilesList.Count)
                    {
                        string updatedSelection = JsonSerializer.Serialize(existingFiles);
                        _settingsService.SetSetting("SelectedFiles", updatedSelection);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning("Error restoring selected files: " + ex.Message);
                _settingsService.SetSetting("SelectedFiles", "");
            }
        }
    }

    /// <summary>
    /// Handles the toggling of a file or directory checkbox in the tree view.
    /// </summary>
    /// <param name="item">The FileSystemItem that was checked/unchecked</param>
    /// <param name="isChecked">The new checkbox state (true/false/indeterminate)</param>
    public async Task HandleFileCheckboxToggle(FileSystemItem? item, bool? isChecked)
    {
        try
        {
            if (item == null) 
            {
                _logger.LogWarning("HandleFileCheckboxToggle called with null item");
                return;
            }

            // Directory checkboxes are ignored here; only file toggles change the selection.
            if (item.IsDirectory)
            {
                return;
            }

            // userDidPrep is cleared before the unsaved-changes check, so it is reset even when
            // that check cancels the toggle.
            userDidPrep = false;
            if (await RetainUnsavedChanges().ConfigureAwait(true))
                return;

            // The selection service is updated first and the feed then pulls its list from it.
            // Token counts are recomputed only while UpdatesEnabled is true.
            _selectionService.UpdateSelectedItems(item.FullPath, isChecked);
            await SelectedFiles.UpdateAsync(c => _selectionService.GetSelectedFiles()).ConfigureAwait(true);
            if(UpdatesEnabled)
                await UpdateSelectedTokens().ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            await HandleException("An error occurred while changing selection. Please try again.", ex).ConfigureAwait(true);
        }
    }

    /// <summary>
    /// Only the selection service changes here. The SelectedFiles feed and token count are not
    /// refreshed by this call; UpdateSelectedFiles does that.
    /// </summary>
    public void RemoveSelectedFile(FileItem fileItem)
    {
        _selectionService.SelectFile(fileItem.FullPath, false);
    }

    /// <summary>
    /// Walks the tree depth first and marks every file below item as selected, both on the item and
    /// in the selection service. Directories are never marked themselves, only descended into, and
    /// an empty directory adds nothing.
    /// </summary>
    private void SelectAllRecursive(FileSystemItem item)
    {
        if (!item.IsDirectory)
        {
            item.IsSelected = true;
            _selectionService.UpdateSelectedItems(item.FullPath, true);
        }
        else
        {
            foreach (var child in item.Children)
            {
                SelectAllRecursive(child);
            }
        }
    }

    /// <summary>
    /// Runs on the dispatcher, so the feed update, the property-changed notice and the token
    /// recount all happen on the UI thread in that order. FilteredDirectoryStructure is announced
    /// without being replaced, so bindings re-read the same collection and redraw checkbox states.
    /// </summary>
    public async Task UpdateSelectedFiles()
    {
        await _dispatcher.ExecuteAsync(async ct =>
        {
            var selectedFiles = _selectionService.GetSelectedFiles(); 
            await SelectedFiles.UpdateAsync(c => selectedFiles).ConfigureAwait(true);
            // Force the UI to update by raising property changed
            OnPropertyChanged(nameof(FilteredDirectoryStructure));
            await UpdateSelectedTokens().ConfigureAwait(true);
        });
    }

    /// <summary>
    /// Clears the service first, then pushes the empty list to the feed and token count. It then
    /// blanks the current file name and tells the user in the workspace.
    /// </summary>
    public async Task HandleClearSelections()
    {
        _selectionService.ClearSelectedFiles();
        await UpdateSelectedFiles().ConfigureAwait(true);
        CurrentSelectedFileName = string.Empty;
        await UpdateFileName(string.Empty).ConfigureAwait(true);
        await SetWorkspacePlainText("All file selections have been cleared.").ConfigureAwait(true);
    }

    /// <summary>
    /// Reads the selection from the tree items' own IsSelected flags, not from the selection
    /// service. Value is read directly, so every file item needs a non-null flag here.
    /// </summary>
    public IEnumerable<FileSystemItem> GetSelectedFiles()
    {
        return _fileTreeService.GetAllFiles().Where(f => f.IsSelected.Value);
    }

    /// <summary>
    /// Static, so it can run with the services alone. It stores the selection as a JSON array of
    /// full paths, the format RestoreSelectedFiles reads back.
    /// </summary>
    public static void SaveSelectedFiles(ISettingsService settingsService, SelectionService selectionService)
    {
        string selectedFilesJson = JsonSerializer.Serialize(selectionService.GetSelectedFiles().Select(f => f.FullPath));
        settingsService.SetSetting("SelectedFiles", selectedFilesJson);
    }

    /// <summary>
    /// Stores the tree's expanded folder list as JSON under the ExpandedFolders setting.
    /// </summary>
    public static void SaveExpandedFolders(ISettingsService settingsService, FileTreeService fileTreeService)
    {
        string expandedFoldersJson = JsonSerializer.Serialize(fileTreeService.GetExpandedFolders());
        settingsService.SetSetting("ExpandedFolders", expandedFoldersJson);
    }

    /// <summary>
    /// True as soon as a History folder exists under the application data folder, even if that
    /// folder is empty.
    /// </summary>
    public bool HasAnySnapshot => HasHistory();

    /// <summary>
    /// Restores a snapshot chosen in a dialog over the project root. The user must then confirm in
    /// a Yes/No dialog whose default is No, and only an exact "Yes" goes ahead.
    /// </summary>
    private async Task HandleVersionRestore()
    {
        if (await RetainUnsavedChanges().ConfigureAwait(true))
            return;

        _logger.LogInformation("Starting version restore operation");
        try
        {
            // Opens RestoreVersionDialogModel as a dialog and waits for the Snapshot it returns.
            // AsResult wraps the outcome as an option, so a cancel can be told apart from a
            // choice.
            var result = await _navigator.NavigateViewModelForResultAsync<RestoreVersionDialogModel, Snapshot>(this, qualifier: Qualifiers.Dialog).AsResult().ConfigureAwait(true);

            if (result.IsNone())
            {
                _logger.LogInformation("User cancelled version restore");
                return;
            }

            // IsNone was ruled out above, so this always fills newSnapshot.
            result.IsSome(out var newSnapshot);

            _logger.LogInformation("Reverting to snapshot: " + Path.GetFileName(newSnapshot.Path));
            
            string dialogText = "Are you sure you want to revert back to snapshot " + Path.GetFileName(newSnapshot.Path) + "?";
            var response = await _navigator.ShowMessageDialogAsync<string>(this, 
                title: "Warning", 
                content: dialogText, 
                buttons: [
                    new DialogAction("Yes"), 
                    new DialogAction("No")], 
                defaultButtonIndex: 1);

            if (response != "Yes")
            {
                _logger.LogInformation("User cancelled version restore after confirmation");
                return;
            }

            // Disable file system watcher during version restore
            if (_fileSystemWatcher != null)
            {
                // With the watcher off, the many writes of the copy do not each queue work through
                // OnFileSystemChanged. LoadFileTree reloads the tree once afterwards instead.
                _fileSystemWatcher.EnableRaisingEvents = false;
            }

            try
            {
                // Files are copied with overwrite on. Project files that the snapshot lacks are
                // not removed.
                await CopyDirectoryAsync(newSnapshot.Path, RootPath, true).ConfigureAwait(true);
                await LoadFileTree(false).ConfigureAwait(true);
                
                _logger.LogInformation("Version restore completed successfully");
                await SetWorkspacePlainText("Successfully reverted to snapshot '" + Path.GetFileName(newSnapshot.Path) + "'").ConfigureAwait(true);
            }
            finally
            {
                // Re-enable file system watcher
                if (_fileSystemWatcher != null)
                {
                    // Re-enabled in finally, so a failed copy does not leave change tracking off.
                    _fileSystemWatcher.EnableRaisingEvents = true;
                }
            }
        }
        catch (UnauthorizedAccessException accessEx)
        {
            // Access and IO failures each get their own advice to the user before the general
            // catch handles everything else.
            _logger.LogError(accessEx, "Access denied during version restore");
            await SetErrorText("Access denied while reverting files. Please ensure no files are locked by other applications.");
        }
        catch (IOException ioEx)
        {
            _logger.LogError(ioEx, "IO error during version restore");
            await SetErrorText("Failed to revert some files. Please ensure no files are in use.");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to perform version restore");
            await SetErrorText("Error performing version restore: " + ex.Message, ex);
        }
    }

    private bool HasHistory()
    {
        string appDataPath = FilePaths.GetApplicationDataFolder();
        string saveDir = Path.Combine(appDataPath, "History");
        return Directory.Exists(saveDir);
    }

    /// <summary>
    /// Recursive copy: first the files of the current folder, then each subfolder with the same
    /// overwrite flag. A file named description.txt is skipped at every depth. The destination
    /// folder is created first, and creating it does nothing if it already exists.
    /// </summary>
    private static async Task CopyDirectoryAsync(string sourcePath, string destPath, bool overwrite = false)
    {
        Directory.CreateDirectory(destPath);
        
        foreach (var file in Directory.GetFiles(sourcePath))
        {
            string fileName = Path.GetFileName(file);
            if(fileName == "description.txt")
                continue;

            string destFile = Path.Combine(destPath, fileName);
            
            // Try up to 3 times with delays between attempts
            for (int attempt = 0; attempt < 3; attempt++)
            {
                // Each file gets up to three tries. The read-only open with FileShare.Read throws
                // IOException while another process holds the file open for writing, and that
                // exception triggers the retry.
                try
                {
                    // Check if file is locked before copying
                    using var stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                    stream.Close();
                    
                    File.Copy(file, destFile, overwrite);
                    break;
                }
                catch (IOException) when (attempt < 2)
                {
                    // A failure on attempt 0 waits 100 ms and a failure on attempt 1 waits 200 ms.
                    // A failure on attempt 2 does not pass the when filter, so it propagates to
                    // the caller.
                    await Task.Delay(100 * (attempt + 1));
                }
            }
        }

        // Subfolders are handled after all files at this level, each through the same retry and
        // skip rules.
        foreach (var dir in Directory.GetDirectories(sourcePath))
        {
            string dirName = Path.GetFileName(dir);
            string destSubDir = Path.Combine(destPath, dirName);
            await CopyDirectoryAsync(dir, destSubDir, overwrite);
        }
    }
    
    public FileTreeService FileTreeService => _fileTreeService;
    /// <summary>
    /// Setting the property replaces the whole collection and raises a change notice so the tree
    /// rebinds.
    /// </summary>
    public ObservableCollection<TeldeLia.Models.FileSystemItem> FilteredDirectoryStructure
    {
        get => _filteredDirectoryStructure;
        set
        {
            _filteredDirectoryStructure = value;
            OnPropertyChanged(nameof(FilteredDirectoryStructure));
        }
    }

    /// <summary>
    /// Toggling content search reruns the debounced filter. The call is not awaited, so the setter
    /// returns at once.
    /// </summary>
    public bool SearchInsideFiles
    {
        get => _searchInsideFiles;
        set
        {
            if (_searchInsideFiles == value)
                return;

            _searchInsideFiles = value;
            OnPropertyChanged(nameof(SearchInsideFiles));
            FilterFilesAsync().ConfigureAwait(true);            
        }
    }

    /// <summary>
    /// Re-setting the same value is ignored, except for an empty filter while the view holds items:
    /// that case rebuilds the full tree from the file tree service. A new value is stored,
    /// announced and then filtered after the debounce.
    /// </summary>
    public string Filter
    {
        get => _filter;
        set
        {
            if (_filter == value)
            {
                if ((value == string.Empty) && (FilteredDirectoryStructure.Count > 0))
                {
                    FilteredDirectoryStructure = new ObservableCollection<FileSystemItem>(_fileTreeService.GetDirectoryStructure());
                }
                return;
            }

            _filter = value;
            OnPropertyChanged(nameof(Filter));
            FilterFilesAsync().ConfigureAwait(true);
        }
    }

    /// <summary>
    /// Debounces filtering: each call cancels the previous pending token and waits 500 ms on a new
    /// one. Typing "a", "ab", "abc" within 500 ms cancels the first two delays, so only "abc" is
    /// filtered and highlighted. Cancellation surfaces as TaskCanceledException and is dropped;
    /// other errors go to HandleException.
    /// </summary>
    private async Task FilterFilesAsync()
    {
        _debounceCts?.Cancel();
        _debounceCts = new CancellationTokenSource();
        try
        {
            await Task.Delay(500, _debounceCts.Token);
            // Checked again in case the source was cancelled just as the delay finished.
            if (_debounceCts.Token.IsCancellationRequested) return;
            // Filter and SearchInsideFiles are read when the delay ends, not when the call was
            // made, so the latest values win.
            await FilterFiles(Filter, SearchInsideFiles, _debounceCts.Token);
            await HighlightText(Filter);
        }
        catch (TaskCanceledException)
        {
            // Ignore cancellation
        }
        catch (Exception ex)
        {
            await HandleException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Rebuilds FilteredDirectoryStructure on the dispatcher from a search over the full tree.
    /// </summary>
    public async Task FilterFiles(string filter, bool searchInsideFiles, CancellationToken cancellationToken)
    {
        await _dispatcher.ExecuteAsync(async ct =>
        {
            // A whitespace-only filter counts as empty here.
            if (string.IsNullOrWhiteSpace(filter))
            {
                // Empty filter shows full tree
                FilteredDirectoryStructure = new ObservableCollection<FileSystemItem>(_fileTreeService.GetDirectoryStructure());
                return;
            }

            try
            {
                try
                {
                    // The progress indicator is shown only for content searches. The finally below
                    // turns it off under the same condition, so it is cleared even when the search
                    // fails or is cancelled.
                    if(searchInsideFiles)
                        await IsProgressActive.SetAsync(true).ConfigureAwait(true);

                    // Every search starts from the full unfiltered structure, and results are
                    // capped by the limit of 200.
                    var filteredResults = await _searchService.FilterFileSystemItemsAsync(
                        _fileTreeService.GetDirectoryStructure(),
                        filter,
                        searchInsideFiles,
                        cancellationToken,
                        limit: 200);
                    
                    // A cancelled search leaves the previous results on screen instead of showing
                    // partial ones.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        FilteredDirectoryStructure = new ObservableCollection<FileSystemItem>(filteredResults);
                    }
                }
                catch (TaskCanceledException)
                {
                }
                // Unexpected error - show everything
                catch (Exception)
                {
                    // Falls back to the full tree, then rethrows so FilterFilesAsync reports the
                    // error.
                    FilteredDirectoryStructure = new ObservableCollection<FileSystemItem>(_fileTreeService.GetDirectoryStructure());
                    throw;
                }
            }
            finally
            {
                if(searchInsideFiles)
                    await IsProgressActive.SetAsync(false).ConfigureAwait(true);
            }

        }).ConfigureAwait(true);
    }

    /// <summary>
    /// Requires an existing LocalRootPath. Otherwise no watcher is made and any earlier watcher is
    /// left as it was. An earlier watcher is disposed before the new one replaces it, so only the
    /// newest one is kept in _fileSystemWatcher.
    /// </summary>
    private void InitializeFileSystemWatcher()
    {
        string? rootPath = _settingsService.GetSetting<string>("LocalRootPath");
        if (string.IsNullOrEmpty(rootPath) || !Directory.Exists(rootPath))
        {
            return;
        }

        _fileSystemWatcher?.Dispose();
        _fileSystemWatcher = new FileSystemWatcher(rootPath)
        {
            IncludeSubdirectories = true,
            EnableRaisingEvents = true,
            NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite
        };

        // All four event kinds share one handler, which tells them apart by ChangeType.
        _fileSystemWatcher.Created += OnFileSystemChanged;
        _fileSystemWatcher.Deleted += OnFileSystemChanged;
        _fileSystemWatcher.Renamed += OnFileSystemChanged;
        _fileSystemWatcher.Changed += OnFileSystemChanged;
    }

    /// <summary>
    /// Runs on a watcher thread for each event. Ignored paths, temp files and events during a
    /// manual save are dropped first. The remaining work is posted to the dispatcher, so tree,
    /// index and selection changes happen on the UI thread.
    /// </summary>
    private void OnFileSystemChanged(object sender, FileSystemEventArgs e)
    {
        try
        {
            var ignorePatterns = Helper.ParseIgnoreStrings(_settingsService.GetSetting<string>("IgnorePatterns"));
            // The ignore patterns are read from settings on every event, so a changed
            // IgnorePatterns setting applies right away.
            if (Helper.IsIgnored(e.FullPath, ignorePatterns))
            {
                return;
            }

            // Skip processing if this is our manual save operation
            if (Utils.IsManualSaving || FilePaths.IsTempFile(e.FullPath))
            {
                return;
            }

            // Skip directory change events (but still process file changes within directories)
            if (Directory.Exists(e.FullPath) && 
                e.ChangeType != WatcherChangeTypes.Created && 
                e.ChangeType != WatcherChangeTypes.Deleted)
            {
                return;
            }

            // Log the file system change
            _logger.LogDebug($"File change detected: {e.ChangeType} - {e.FullPath}");

            // Cancel a pending update of the same change to the same path, which this one repeats
            CancellationToken cancellationToken;
            // The lock guards the last event and its token source, which several watcher callbacks
            // may touch at once. Only a repeat of the same change type on the same path cancels
            // the pending work. An event on another path replaces the source without cancelling
            // it, so the earlier work still runs. Several Changed events for one save thus
            // collapse to the last one.
            lock (_fileSystemLock)
            {
                if (_fileSystemEvent?.FullPath == e.FullPath && _fileSystemEvent.ChangeType == e.ChangeType)
                    _fileSystemCts?.Cancel();
                _fileSystemCts?.Dispose();
                _fileSystemCts = new CancellationTokenSource();
                _fileSystemEvent = e;
                cancellationToken = _fileSystemCts.Token;
            }

            // Process the file system change on the UI thread
            _dispatcher.ExecuteAsync(async () =>
            {
                try
                {
                    // If a newer event of the same change to the same path arrived before this work
                    // ran, this event is dropped before the index is touched.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        _logger.LogDebug("Update cancelled for " + e.FullPath);
                        return;
                    }

                    // Update the file index for the changed file
                    bool indexUpdated = await _indexService.UpdateFileIndex(e.FullPath).ConfigureAwait(true);
                    // A second cancellation check follows, because a newer identical event can
                    // arrive while the index update is awaited.
                    _logger.LogDebug($"File index updated: {indexUpdated} for {e.FullPath}");

                    // Check for cancellation again after file system operation
                    if (cancellationToken.IsCancellationRequested){
                        return;
                    }

                    // A deleted file is unselected before the refresh below, so the saved
                    // selection snapshot taken there no longer includes it.
                    if (e.ChangeType == WatcherChangeTypes.Deleted)
                    {
                        _selectionService.SelectFile(e.FullPath, false);
                    }

                    // When a new file is created, check if it should be selected
                    if (e.ChangeType == WatcherChangeTypes.Created && File.Exists(e.FullPath))
                    {
                        // Skip checking/selecting .teldelia folder files and subdirectories
                        if (e.FullPath.Contains(Path.DirectorySeparatorChar + ".teldelia" + Path.DirectorySeparatorChar))
                        {
                            // The .teldelia match needs a separator on both sides, so only items
                            // inside such a folder are skipped, not the folder entry itself.
                            _logger.LogDebug("Skipping selection for CCfolder file: " + e.FullPath);
                        }
                        else
                        {
                            // Get file size now that it's created
                            var fileInfo = new FileInfo(e.FullPath);
                            // If the file disappears after the Exists check, FileInfo.Length
                            // throws. That exception reaches the catch below and is logged.
                            long fileSize = fileInfo.Length;

                            _logger.LogInformation($"Watcher detected new file: {e.FullPath}, Size: {fileSize} bytes");
                        
                            // Update file size in selection service if file is selected
                            _selectionService.UpdateFileSize(e.FullPath, fileSize);
                        }
                    }

                    // For created or deleted items, do a full refresh
                    if (e.ChangeType == WatcherChangeTypes.Created || 
                        e.ChangeType == WatcherChangeTypes.Deleted)
                    {
                        // Special handling during manual save
                        if (Utils.IsManualSaving)
                        {
                            // For new file/folder creation during manual save, make sure the new item is visible
                            if (e.ChangeType == WatcherChangeTypes.Created)
                            {
                                // Get the parent directory path
                                string? parentDir = Path.GetDirectoryName(e.FullPath);
                                // The posted work reaches this branch when IsManualSaving is true
                                // at the time it runs, even though the watcher callback saw it
                                // false. It expands the new item's parent, refreshes and returns,
                                // skipping the restore of expanded folders and sizes.
                                if (parentDir != null)
                                {
                                    // Find the parent directory in the tree
                                    var parentItem = _fileTreeService.FindFileSystemItem(parentDir);
                                    if (parentItem != null)
                                    {
                                        // Ensure it's expanded so the new item is visible
                                        parentItem.IsExpanded = true;
                                    }
                                }
                            }

                            // Refresh the filtered tree view
                            await HandleRefresh().ConfigureAwait(true);
                            return;
                        }
                        
                        // Store expanded state and selection before refresh
                        var selectedFiles = _selectionService.GetSelectedFiles();
                        // Sizes are captured by path before the refresh. ToDictionary requires
                        // each selected path to appear only once.
                        var selectedFilesDict = selectedFiles.ToDictionary(f => f.FullPath, f => f.Size);
                        var expandedFolders = _fileTreeService.GetExpandedFolders();
                        
                        // Refresh the file tree
                        await HandleRefresh().ConfigureAwait(true);
                        
                        // Restore expanded state and selection
                        await _dispatcher.ExecuteAsync(async ct =>
                        {
                            // Restore expanded folders
                            foreach (var folderPath in expandedFolders)
                            {
                                // Folders that no longer exist after the refresh are not found and
                                // are skipped.
                                var folder = _fileTreeService.FindFileSystemItem(folderPath);
                                if (folder != null)
                                {
                                    folder.IsExpanded = true;
                                }
                            }
                            
                            // Restore selected files and their file sizes
                            foreach (var file in selectedFilesDict)
                            {
                                // Only files still on disk with a non-zero length get their size
                                // updated. A zero-length file keeps whatever size the service
                                // holds after the refresh.
                                if (File.Exists(file.Key))
                                {
                                    // Get file size directly
                                    var fileInfo = new FileInfo(file.Key);
                                    long fileSize = fileInfo.Length;
                                    
                                    // If the file has a non-zero size, update it
                                    if (fileSize > 0)
                                    {
                                        _logger.LogInformation($"Restoring file size after refresh: {file.Key}, Size: {fileSize} bytes");
                                        _selectionService.UpdateFileSize(file.Key, fileSize);
                                    }
                                }
                            }
                        }).ConfigureAwait(true);
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation during the index update or the refresh is logged at debug level
                    // only.
                    _logger.LogDebug("Operation cancelled for " + e.FullPath);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, $"Error processing file system change for {e.FullPath}");
                }
            }).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            // Errors raised before the work is posted are logged here, on the watcher thread.
            _logger.LogError(ex, $"Error processing file system change for {e.FullPath}");
        }
    }

    /// <summary>
    /// This method is async void, so callers cannot await it and its exceptions do not reach them.
    /// The reporting prompt appears whenever LoggingErrors is false, and answering No leaves the
    /// setting false, so the prompt shows again on the next call. The getting-started dialog is
    /// then posted to the dispatcher without waiting for it to close.
    /// </summary>
    private async void ShowFirstUseMsgs()
    {
        var errorLoggingEnabled = _settingsService.GetSetting<bool>("LoggingErrors");
        if (!errorLoggingEnabled)
        {
            var response = await _navigator.ShowMessageDialogAsync<string>(this, 
                content: "TeldeLia can anonymously report crashes and special event data to developers in order to help identify critical bugs and help profile functionality to guide improvements. If you choose to voluntarily participate, TeldeLia will automatically handle sending such reports when crashes or events occur. Your code and related files are not shared in this process. You can also change this setting at any time. Do you want to participate?", 
                title: "Enable Anonymous Reporting", 
                buttons: [
                    new DialogAction("Yes"), 
                    new DialogAction("No")], 
                defaultButtonIndex: 1);
            if (response == "Yes")
            {
                _settingsService.SetSetting("LoggingErrors", true);
            }
        }

        _ = _dispatcher.ExecuteAsync(async () =>
        {
            await _navigator.ShowMessageDialogAsync<string>(this, 
                content: "Please locate the \"Next Step Tip\" box above. It shows what to do after each step. Monitoring it makes it easy to learn TeldeLia.", 
                title: "Getting Started", 
                buttons: [
                    new DialogAction("Ok")]);
        });
    }
}
