/*
 * Turns LLM and exception failures into user-facing messages, builds the file-suggestion prompt
 * from the project tree, turns a symbol reply into a filterable list, applies changed user
 * settings, and moves text into the Monaco workspace and manual diff editors. The suggest path
 * runs PrepareSuggestFileList, then PrepareSuggestMessage for the prompt, and after the reply
 * HandleSuggestPostProcess, which hands the file names to ParseSuggestionResponseAndCheckFiles.
 * The symbol path runs ProcessSymbols, which uses ExtractSymbols and GetSymbolFiles to fill
 * SymbolItems. FilterSymbolFiles then narrows the tree and sets SymbolFilter, which
 * ShowFileInWorkspaceEditor highlights in the next file opened. The editor methods share
 * CurrentSelectedFileName, the dirty flag and the optional _workspaceWebView, which is why each
 * call on the view is null-conditional.
 */
using Anthropic;
using TeldeLia.Components;
using TeldeLia.Components.Monaco;
using TeldeLia.Models;
using TeldeLia.Presentation;
using TeldeLia.Services;
using TeldeLia.Services.File;
using System.Collections.ObjectModel;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Authentication;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using MonacoHandler = TeldeLia.Components.Monaco.MonacoHandler;
using Comp = TeldeLia.Components;

namespace TeldeLia.Presentation;

public partial record MainModel
{
    /// <summary>
    /// Logs the raw message, then picks a fixed text through ContainsAny keyword groups tested from
    /// top to bottom, so a message that fits two groups gets the earlier group's text. Only a
    /// message that fits no group is echoed back, followed by three generic steps.
    /// </summary>
    private string GetLLMServiceErrorMessage(string errorMessage, string mode)
    {
        _logger.LogError($"LLM Service error in {mode} mode: {errorMessage}");

        // Analyze error message for common issues
        if (ContainsAny(errorMessage, "rate limit", "quota", "capacity", "too many requests"))
        {
            return "Rate limit exceeded: The AI service has temporarily limited your requests. "
                + "Please wait a few minutes and try again.";
        }
        else if (ContainsAny(errorMessage, "token", "context length", "too long", "maximum"))
        {
            return "Your request contains too much text. Please try selecting "
                + "fewer or smaller files.";
        }
        else if (ContainsAny(errorMessage, "content policy", "violat", "inappropriate", "not allowed"))
        {
            return "The AI service detected potentially inappropriate content. "
                + "Please review your request and ensure it complies with the service's content policies.";
        }
        else if (ContainsAny(errorMessage, "unavailable", "down", "maintenance"))
        {
            return "The AI service is currently unavailable or undergoing maintenance. "
                + "Please try again later.";
        }
        else if (errorMessage.Contains("model", StringComparison.OrdinalIgnoreCase)
            && ContainsAny(errorMessage, "not found", "unavailable", "does not exist"))
        {
            return "The selected AI model is not available. "
                + "Please select a different model.";
        }
        else
        {
            // Default error message
            return $"AI service error: {errorMessage}\n\n"
                + $"If this issue persists, please try the following:\n"
                + $"1. Check your internet connection\n"
                + $"2. Try a different AI model\n"
                + $"3. Simplify your request or select fewer files";
        }
    }

    /// <summary>
    /// Logs the exception, then picks the text by exception type or message keyword first; the mode
    /// only chooses the fallback. For example, a TaskCanceledException in "Suggest" mode gets the
    /// timeout text, not the suggestion text, because its type matches the timeout branch before
    /// the switch is reached.
    /// </summary>
    internal string GetUserFriendlyErrorMessage(Exception ex, string mode)
    {
        _logger.LogError(ex, $"Error in {mode} mode: {ex.Message}");

        // Check for specific exception types
        if (ex is HttpRequestException || ex is System.Net.WebException || ex is System.Net.Sockets.SocketException)
        {
            return "Network error: Unable to connect to the AI service. " +
                   "Please check your internet connection and try again. " +
                   "If the problem persists, the service might be temporarily unavailable.";
        }
        else if (ex.Message.Contains("authentication", StringComparison.OrdinalIgnoreCase) ||
                 ex.Message.Contains("unauthorized", StringComparison.OrdinalIgnoreCase) ||
                 ex.Message.Contains("api key", StringComparison.OrdinalIgnoreCase))
        {
            return "Authentication error: Please check your API key in Settings and ensure it's valid and has sufficient permissions.";
        }
        else if (ex.Message.Contains("timeout", StringComparison.OrdinalIgnoreCase) ||
                 ex is TaskCanceledException)
        {
            return "Request timeout: The AI service took too long to respond. " +
                   "This could be due to high demand or complex requests. " +
                   "Please try again later or simplify your request.";
        }
        else if (ex is IOException || ex is UnauthorizedAccessException)
        {
            return "Unable to read or write to the required files. " +
                   "Please check file permissions and ensure the files aren't open in another program.";
        }
        else if (ex is System.Text.Json.JsonException)
        {
            return "Response format error: The AI service returned an unexpected response format. " +
                   "This may be a temporary issue with the service. Please try again later.";
        }

        // Mode-specific default messages
        switch (mode)
        {
            case "Normal":
                return $"Error while processing your request: {ex.Message}. Please check your query and try again.";
            case "Symbol":
                return $"Error while processing symbols: {ex.Message}.";
            case "Summary":
                return $"Error while generating summary: {ex.Message}. Please check the selected files and try again.";
            case "Parallel":
                return $"Error in parallel processing: {ex.Message}. Try with fewer files.";
            case "Suggest":
                return $"Error while generating suggestions: {ex.Message}. Please try again.";
            default:
                return $"An unexpected error occurred: {ex.Message}. Please try again or contact support if the issue persists.";
        }
    }


    /// <summary>
    /// Returns true at once when the UseAnthropicAPI setting is off. Otherwise it refreshes
    /// authentication and then requires an AccessToken entry in the token cache. Any failure is
    /// logged, shown in the message bar through SetErrorText and returned as false rather than
    /// thrown, so callers only need to test the result.
    /// </summary>
    private async Task<bool> AuthenticateUser()
    {
        if (_settingsService.GetSetting<bool>("UseAnthropicAPI"))
        {
            try
            {
                await _auth.RefreshAsync();
                // The token value is discarded. This line only throws InvalidOperationException
                // when the cache has no AccessToken entry or holds null for it, and the first
                // catch below reports that as an authentication failure.
                _ = (_tokenCache.Tokens.TryGetValue("AccessToken", out var token) ? token : null) ?? throw new InvalidOperationException("Empty authentication token returned.");
                return true;
            }
            catch (InvalidOperationException ex)
            {
                _logger.LogError(ex, "Authentication error");
                await SetErrorText("Authentication failed: " + ex.Message, ex);
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Unexpected error during authentication");
                await SetErrorText($"Unexpected error during authentication: {ex.Message}", ex);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Appends two records, with the append flag set: the selected file paths plus the current
    /// request go to the input history file, and the given changes text goes to the output history
    /// file. Each record ends with a separator line so that entries can be told apart.
    /// </summary>
    private async Task LogFileChanges(string workspaceChanges)
    {
        var workspaceFilePaths = string.Join(", ", _selectionService.GetSelectedFiles().Select(f => f.FullPath));
        var request = await GetRequest();

        await TeldeLia.Services.File.Utils.LogToFile(workspaceFilePaths + "\n" + request + "\n=============",
                                      _settingsService.GetSetting<string>("InputHistoryPath"), true);
        await TeldeLia.Services.File.Utils.LogToFile(workspaceChanges + "\n=================",
                                      _settingsService.GetSetting<string>("OutputHistoryPath"), true);
    }

    // Plays a notification sound when enabled in settings
    private async void PlayTone()
    {
        // Plays the beep only when PlayToneOnFinish is set; a failure to play is logged as
        // information and not shown to the user.
        if (_settingsService.GetSetting<bool>("PlayToneOnFinish"))
        {
            try
            {
                System.Media.SystemSounds.Beep.Play();
            }
            catch (Exception ex)
            {
                _logger.LogInformation("Failed to play notification sound: " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Builds one entry per file from the file tree service, each relative to LocalRootPath, and
    /// returns the newline-joined text with the number of files. SuggestMode chooses each entry's
    /// form: "Files+Functions" adds the extracted signatures on the following lines,
    /// "Files+Summary" adds the text of the first "Summary:" line, and any other mode leaves the
    /// path alone. Every file is read whatever the mode, and nothing here catches a read failure,
    /// so one unreadable file stops the whole list with an exception.
    /// </summary>
    private async Task<(string fileList, int count)> PrepareSuggestFileList()
    {
        var allFiles = _fileTreeService.GetAllFiles();
        var rootPath = _settingsService.GetSetting<string>("LocalRootPath");
        var suggestMode = _settingsService.GetSetting<string>("SuggestMode");
        List<string> fileListPlus = new();
           
        foreach (var file in allFiles)
        {
            // For example, root C:\src and file C:\src\app\Main.cs give app\Main.cs.
            var relativePath = Path.GetRelativePath(rootPath, file.FullPath);
            string newEntry = relativePath;
            var fileText = await File.ReadAllTextAsync(file.FullPath);

            if (suggestMode == "Files+Functions")
            {
                // Extract function signatures from the file text directly
                var functions = _suggestService.ExtractFunctions(file.FullPath, fileText);
                // A file with no extracted functions keeps only its path, without the trailing
                // newline.
                if (functions.Any())
                {
                    newEntry = relativePath + "\n" + string.Join("\n", functions) + "\n";
                }
            }
            else if (suggestMode == "Files+Summary")
            {
                // Only the first 500 characters are scanned, so a summary placed further down is
                // not found, and a line cut at character 500 is searched in its cut form.
                var lines = fileText.Length > 500
                    ? fileText[..500].Split('\n')  // If longer than 500 chars, use substring to limit size
                    : fileText.Split('\n');         // Otherwise split the whole content

                var summaryLine = lines.FirstOrDefault(line =>
                    line.Contains("Summary:", StringComparison.OrdinalIgnoreCase));

                if (!string.IsNullOrEmpty(summaryLine))
                {
                    string summary = summaryLine.Trim();
                    // Strips comment markers at both ends. Trace for "/// <!-- Summary: Parses
                    // config -->": TrimStart removes "/// <!-- ", TrimEnd removes "-->", and the
                    // last Trim drops the space before it, leaving "Summary: Parses config". The
                    // next line then leaves "Parses config", and the entry becomes "path - Parses
                    // config".
                    summary = summary.TrimStart('/', '*', ' ', '<', '!', '-', '#').TrimEnd('*', '/', '>', '-').Trim();
                    summary = summary.Replace("Summary:", "", StringComparison.OrdinalIgnoreCase).Trim();
                    newEntry = relativePath + " - " + summary;
                }
            }
            fileListPlus.Add(newEntry);
        }

        var fileListString = string.Join("\n", fileListPlus);

        // The count covers every file from the tree service, which matches the number of entries
        // because each file adds exactly one.
        return (fileListString, allFiles.Count);
    }

    /// <summary>
    /// Shows the file list read-only in the workspace, then asks through SuggestDialog how to go
    /// on. An empty string means there is nothing to send: the user cancelled, or chose Symbols,
    /// which runs the symbol flow instead. "Followup" builds a prompt with the task, the current
    /// file contents and the list, asking which further files are needed. Any other result builds
    /// the shorter prompt with the task and the list. Both prompts ask for one file per line
    /// wrapped in asterisks.
    /// </summary>
    private async Task<string> PrepareSuggestMessage()
    {      
        var (filelist, count) = await PrepareSuggestFileList();
        await SetWorkspacePlainText(filelist, true);
        SuggestDialog dialog = new();
        string dialogResult = await dialog.ShowAsync(
             "Providing the LLM with all necessary code for a task is critical for success. You can manually select the required files or use this AI tool.\n\nThe OK button is ideal for many tasks. It provides a list of file names and any comments containing 'Summary:' to the LLM.\n\nTips: To improve accuracy use File | Summary | Create. To exclude files or folders (e.g. bin, obj, assets, etc), right-click them in the file tree and select Ignore.\n\nHover over buttons for details.",
             count);

        if (dialogResult == "Cancel")
        {
            return string.Empty;
        }

        if (dialogResult == "Symbols")
        {
            // This runs inside the SUGGEST send, so its in-progress flag is released first.
            _isSendInProgress = false;
            // The symbol flow runs fully inside this call; the empty return then gives the same
            // outcome as Cancel.
            await HandleSendSymbols();
            return string.Empty;
        }

        // isFollowup is a member, not a local, so its value outlives this call. Cancel and Symbols
        // return before this line, which leaves the previous value in place.
        isFollowup = dialogResult == "Followup";

        if (isFollowup)
        {
            // When GetFileContents reports no code, the Code section is left empty rather than
            // removed, so the prompt keeps the same layout.
            var (hasCode, code, _) = await GetFileContents();
            string codeSection = hasCode ? code.ToString() : string.Empty;
            var question = await GetRequest();
            return $"Below is a task, some relevant code and project file names. " +
                   $"Please study the code carefully to determine if the provided code is sufficient to implement the task. " +
                   $"Then say which, if any, additional files you need. Do not write the code.\n\n" +
                   $"Task:\n{question}\n\nCode:\n{codeSection}\n\nFiles:\n{filelist}\n\n" +
                   $"Remember - do not write any code. " +
                   $"Just say which additional files you need, listing one file per line bracketed by asterisks (e.g. *myapp\\models\\myfile.cpp*)." +
                   $" Do not ask whether to proceed with coding.";
        }
        else
        {
            var task = await GetRequest();
            return $"Below is a task and list of file names. " +
                   $"Just say which files are needed to code the task. Do not write the code.\n\n" +
                   $"Task:\n{task}\n\nFiles:\n{filelist}\n\n" +
                   $"Remember - do not write any code. " +
                   $"Just say which additional files you need, listing one file per line bracketed by asterisks (e.g. *myapp\\models\\myfile.cpp*)." +
                   $" Do not ask whether to proceed with coding.";
        }
    }
    
    

    /// <summary>
    /// Runs once a suggestion reply is in LLMAssistantMessages. It applies the reply's file names
    /// to the selection, shows the reply read-only in the workspace, disables Next and Save, and
    /// sets a tip telling the user to check the selections before sending.
    /// </summary>
    public async Task HandleSuggestPostProcess()
    {
            string rootPath = _settingsService.GetSetting<string>("LocalRootPath");
            await ParseSuggestionResponseAndCheckFiles(LLMAssistantMessages, rootPath);
            await SetWorkspacePlainText(LLMAssistantMessages, true);
            await EnableNextButton(false);
            await EnableSaveButton(false);
            NextStepTip = "Review file selections and change if needed. Then click SEND.";
    }

    /// <summary>
    /// Parsing, marking and the selection refresh run in this order, so UpdateSelectedFiles sees
    /// the suggestions set just before it.
    /// </summary>
    private async Task ParseSuggestionResponseAndCheckFiles(string response, string rootPath)
    {
        var requestedPaths = _suggestService.ParseSuggestionResponse(response);
        _suggestService.SetFileSuggestions(requestedPaths, rootPath);
        await UpdateSelectedFiles();
    }


    /// <summary>
    /// Saves the names of the selected files, not their full paths, as one comma-joined string in
    /// the SuggestionFiles setting. The display puts a line break after each comma, so a.cs and
    /// b.cs are saved as "a.cs,b.cs" and shown on two lines.
    /// </summary>
    public async Task HandleSaveSuggestionFileList()
    {
        string fileList = string.Join(',', _selectionService.GetSelectedFiles().Select(f => f.Name));
        await SetWorkspacePlainText("Selected files:\n" + fileList.Replace(",", ",\n", StringComparison.OrdinalIgnoreCase), true);
        _settingsService.SetSetting<string>("SuggestionFiles", fileList);
    }

    // SYMBOLS

    public ObservableCollection<SymbolItem> SymbolItems
    {
        get => _symbolItems;
        // Replacing the whole collection raises notices for this property and for
        // SymbolItemsVisibility. Adding or removing items inside the collection does not go
        // through here, which is why RemoveSymbolItem raises the visibility notice itself.
        set
        {
            _symbolItems = value;
            OnPropertyChanged(); // Notify UI of the change
            OnPropertyChanged(nameof(SymbolItemsVisibility)); // Notify UI that the visibility may have changed
        }
    }

    // Computed property for visibility based on the collection count
    public Visibility SymbolItemsVisibility => SymbolItems.Count > 0 ?
                                                Visibility.Visible : Visibility.Collapsed;
    /// <summary>
    /// The setter raises no change notice. The value is read when a file is opened, to choose the
    /// text to highlight.
    /// </summary>
    public string SymbolFilter
    {
        get => _symbolFilter;
        set => _symbolFilter = value;
    }

    /// <summary>
    /// Runs on the dispatcher. It stores the symbol as the active filter, then rebuilds
    /// FilteredDirectoryStructure from the full tree narrowed to the symbol's files. A cancellation
    /// is swallowed and leaves the tree unchanged, though SymbolFilter is already set. Any other
    /// error is reported, the unfiltered tree is restored, and the exception is rethrown inside the
    /// dispatcher callback.
    /// </summary>
    public async Task FilterSymbolFiles(SymbolItem symbolItem)
    {
        await _dispatcher.ExecuteAsync(async ct =>
        {
            try
            {
                SymbolFilter = symbolItem.Symbol;
                var filteredDirectory =
                    await _searchService.FilterFileSystemItemsAsync(_fileTreeService.GetDirectoryStructure(), symbolItem.Files);
                FilteredDirectoryStructure = new ObservableCollection<FileSystemItem>(filteredDirectory);
                OnPropertyChanged(nameof(FilteredDirectoryStructure));
            }
            catch (TaskCanceledException)
            {
                // intentionally empty
            }
            catch (Exception ex)
            {
                await HandleException($"Error filtering symbol files: {ex.Message}", ex);
                // Restore original tree on error
                FilteredDirectoryStructure = new ObservableCollection<FileSystemItem>(_fileTreeService.GetDirectoryStructure());
                throw; // Re-throw to allow caller to handle if needed
            }
        });
    }

    /// <summary>
    /// Removing an item changes the existing collection without passing through the setter. The
    /// explicit visibility notice lets the panel collapse once the last item is gone.
    /// </summary>
    public void RemoveSymbolItem(SymbolItem symbolItem)
    {
        SymbolItems.Remove(symbolItem);
        OnPropertyChanged(nameof(SymbolItemsVisibility));
    }

    /// <summary>
    /// Assigning a new empty collection goes through the setter, so the UI gets both the empty list
    /// and the collapsed visibility. Clearing SymbolFilter stops symbol highlighting in files
    /// opened later.
    /// </summary>
    private void ClearSymbolItems()
    {
        SymbolItems = new ObservableCollection<SymbolItem>();
        SymbolFilter = string.Empty;
    }

    /// <summary>
    /// Turns a symbol reply into the list shown to the user. Each distinct symbol is looked up
    /// through the search service, symbols found in no file are dropped, and files already selected
    /// are removed from each symbol's list. Only symbols left with one to five files are kept,
    /// fewest files first. For example, a symbol found in three files, one of them already
    /// selected, is shown with two, while a symbol found in eight unselected files is dropped. The
    /// list is replaced only when at least one symbol was found, but Send is re-enabled either way.
    /// </summary>
    private async Task ProcessSymbols(LLMGetResponseResult response)
    {
        var symbols = ExtractSymbols(response);
        var symbolCounts = new Dictionary<string, List<FileItem>>();
        var foundSymbols = new List<SymbolItem>();
        string rootPath = _settingsService.GetSetting<string>("LocalRootPath");

        foreach (var symbol in symbols)
        {
            List<FileItem> fileItems = await GetSymbolFiles(symbol, rootPath);
            if (fileItems.Count > 0)
            {
                symbolCounts[symbol] = fileItems;
                foundSymbols.Add(new SymbolItem(symbol, fileItems));
            }
        }

        if (symbolCounts.Any())
        {
            var selectedFiles = _selectionService.GetSelectedFiles();
            var selectedPaths = selectedFiles.Select(f => f.FullPath).ToHashSet();
            // OrderBy is a stable sort, so symbols with the same file count keep the sorted order
            // that ExtractSymbols returned.
            var cleanedList = foundSymbols
                            .Select(s => new SymbolItem(
                                s.Symbol,
                                s.Files.Where(f => !selectedPaths.Contains(f.FullPath)).ToList()
                            ))
                            .Where(s => s.Files.Count > 0 && s.Files.Count <= 5)
                            .OrderBy(s => s.Files.Count)
                            .ToList();
            
            SymbolItems = new ObservableCollection<SymbolItem>(cleanedList);
            
        }

        await EnableSendButton(true);
        SetWorkspacePlainText("Symbol list generated.", true);
    }

    /// <summary>
    /// Collects the text between pairs of asterisks in assistant messages only, trims it, drops
    /// blanks and duplicates, and returns the result sorted with the default string comparison.
    /// Each match consumes both of its asterisks, so "*A* and *B*" yields A and B, not " and ".
    /// Example: "Use *Foo*, * Bar * and *Foo*" gives Bar, Foo.
    /// </summary>
    private List<string> ExtractSymbols(LLMGetResponseResult response)
    {
        var uniqueSymbols = new HashSet<string>();

        foreach (var conversation in response.Conversation)
        {
            if (conversation.Role == "assistant")
            {
                var matches = System.Text.RegularExpressions.Regex.Matches(conversation.Content, @"\*([^*]+)\*");
                foreach (System.Text.RegularExpressions.Match match in matches)
                {
                    if (match.Groups.Count > 1)
                    {
                        var symbol = match.Groups[1].Value.Trim();
                        if (!string.IsNullOrWhiteSpace(symbol))
                        {
                            uniqueSymbols.Add(symbol);
                        }
                    }
                }
            }
        }

        return uniqueSymbols.OrderBy(s => s).ToList();
    }

    /// <summary>
    /// Wraps each path returned by the search service in a FileItem with its file name, full path
    /// and path relative to rootPath, and records the size as 0. A path that fails is reported
    /// through HandleException and skipped, so the remaining paths are still returned.
    /// </summary>
    private async Task<List<FileItem>> GetSymbolFiles(string symbol, string rootPath)
    {
        var processedFiles = new List<FileItem>();
        var paths = _searchService.SearchSymbol(symbol);
        foreach (var path in paths)
        {
            try
            {
                var relativePath = Path.GetRelativePath(rootPath, path);
                processedFiles.Add(new FileItem(Path.GetFileName(path), path, relativePath, 0)); // Size is unknown, so using 0
            }
            catch (Exception ex)
            {
                await HandleException($"Error processing file {path}: {ex.Message}", ex);
            }
        }

        return processedFiles;
    }

    /// <summary>
    /// Opens the settings dialog and waits for its result; when there is no result, nothing
    /// changes. Each Update step compares the new value with the old one and applies only what
    /// changed. All of them run before SetUserSettings saves the new settings, and currentSettings
    /// was read first, so the checks below still compare against the old values.
    /// </summary>
    public async Task HandleSettings()
    {
        var result = await _navigator.NavigateViewModelForResultAsync<UserSettingsDialogModel, UserSettings>(this, qualifier: Qualifiers.Dialog).AsResult();
        
        if (result.IsSome(out var updatedSettings))
        {
            var currentSettings = _settingsService.GetUserSettings();

            await UpdateSelectedLLMModel(updatedSettings, currentSettings);
            await UpdateEditorTheme(updatedSettings, currentSettings);
            await UpdateDiffEditorTheme(updatedSettings, currentSettings);
            await UpdateDiffEditorLayout(updatedSettings, currentSettings);
            await UpdateRequestEditorTheme(updatedSettings, currentSettings);
            await UpdateTabSpaces(updatedSettings, currentSettings);
            await UpdateFontSize(updatedSettings, currentSettings);
            await UpdateTheme(updatedSettings, currentSettings);
            await UpdateColors(updatedSettings, currentSettings);
            UpdateIconSize(updatedSettings, currentSettings);
            await UpdateTipsSettings(updatedSettings, currentSettings);
            _settingsService.SetUserSettings(updatedSettings);

            if (updatedSettings.FileTreeForegroundColor != currentSettings.FileTreeForegroundColor ||
                updatedSettings.Theme != currentSettings.Theme)
            {
                await LoadFileTree(false);
            }
            // A change of root path or ignore patterns goes through UpdateLocalRootPath, which
            // resets the workspace and the selection before it reloads the tree.
            if (updatedSettings.LocalRootPath != currentSettings.LocalRootPath ||
                updatedSettings.IgnorePatterns != currentSettings.IgnorePatterns)
            {
                await UpdateLocalRootPath(updatedSettings);
            }


        }
    }

    /// <summary>
    /// The workspace and selection are cleared only when the new folder exists; otherwise the old
    /// tree and selection stay in place and only a notice is shown. The emptied workspace belongs
    /// to no file, as after InitializeProject.
    /// </summary>
    private async Task UpdateLocalRootPath(UserSettings? updatedSettings)
    {
        // CurrentSelectedFileName is cleared before ClearWorkspace, so if the content-change
        // handler runs it counts the workspace as not dirty. UpdateDirty(false) then sets that
        // state directly. _lastClickedItem is dropped so that no item from the old tree is kept.
        if (System.IO.Directory.Exists(updatedSettings!.LocalRootPath))
        {
            CurrentSelectedFileName = string.Empty;
            await ClearWorkspace();
            await UpdateDirty(false);
            _selectionService.ClearSelectedFiles();
            _lastClickedItem = null;
            await LoadFileTree(false);
        }
        else
        {
            await SetErrorText($"Can not find {updatedSettings.LocalRootPath}. " +
                $" Please update the path to source files in settings dialog.");
        }

    }

    private async Task UpdateSelectedLLMModel(UserSettings? updatedSettings, UserSettings currentSettings)
    {
        // Runs only when the model changed. The selected token count is updated before
        // SelectedLLMModel is assigned.
        if (updatedSettings.SelectedLLMModel != currentSettings.SelectedLLMModel)
        {
            await UpdateSelectedTokens();
            SelectedLLMModel = updatedSettings.SelectedLLMModel;
        }
    }
    
    private async Task UpdateDiffEditorLayout(UserSettings? updatedSettings, UserSettings currentSettings)
    {
        if (updatedSettings.DiffEditorLayout != currentSettings.DiffEditorLayout)
        {
            await SetDiffEditorLayout(updatedSettings.DiffEditorLayout);
        }
    }

    private async Task UpdateTabSpaces(UserSettings? updatedSettings, UserSettings currentSettings)
    {
        if (updatedSettings.TabSpaces != currentSettings.TabSpaces)
        {
            await SetTabSpaces(updatedSettings.TabSpaces);
        }
    }

    private async Task UpdateFontSize(UserSettings? updatedSettings, UserSettings currentSettings)
    {
        if (updatedSettings.FontSize != currentSettings.FontSize)
        {
            await SetFontSize(updatedSettings.FontSize);
        }
    }

    private void UpdateIconSize(UserSettings? updatedSettings, UserSettings currentSettings)
    {
        if (updatedSettings.IconSize != currentSettings.IconSize)
        {
            // The scale is relative to a base size of 16, and the 16.0 divisor keeps it
            // fractional: IconSize 16 gives 1.0, 20 gives 1.25 and 24 gives 1.5.
            CommandBarScale = updatedSettings.IconSize / 16.0;
        }
    }

    private async Task UpdateTipsSettings(UserSettings? updatedSettings, UserSettings currentSettings)
    {
        if (updatedSettings.ShowNextStep != currentSettings.ShowNextStep)
        {
            ShowNextStep = updatedSettings.ShowNextStep;
        }
    }
    

    
    public async Task ShowInputHistoryPath()
    {
        string inputHistoryPath = _settingsService.GetSetting<string>("InputHistoryPath");

        await SetWorkspacePlainText("InputHistoryPath setting value: " + inputHistoryPath, true);
        _logger.LogInformation($"InputHistoryPath = {inputHistoryPath}");
    }

    /// <summary>
    /// Empties the workspace as plaintext with the EditorTheme and turns word wrap on. Unlike
    /// SetWorkspacePlainText, it leaves the read-only state as it was.
    /// </summary>
    public async Task ClearWorkspace()
    {
        string theme = _settingsService.GetSetting<string>("EditorTheme");
        await SetWorkspaceText("plaintext", theme, String.Empty);
        _workspaceWebView?.SetWordWrap(true);
    }

    /// <summary>
    /// Uses the "sendPageLanguage" language with a theme chosen from EditorTheme: vs-dark and
    /// hc-black get aiTextDarkTheme, and every other value gets aiTextTheme.
    /// </summary>
    public async Task SetAIText(string text, bool ReadOnly)
    {
        string editorTheme = _settingsService.GetSetting<string>("EditorTheme");
        string theme = "aiTextTheme";
        if (editorTheme is "vs-dark" or "hc-black")
        {
            theme = "aiTextDarkTheme";
        }
        await SetWorkspaceText("sendPageLanguage", theme, text);
        _workspaceWebView?.SetWordWrap(true);
        _workspaceWebView?.SetEditorReadOnly(ReadOnly);
    }

    public async Task SetWorkspacePlainText(string text, bool readOnly = true)
    {
        string theme = _settingsService.GetSetting<string>("EditorTheme");
        await SetWorkspaceText("plaintext", theme, text);
        _workspaceWebView?.SetWordWrap(true);
        _workspaceWebView?.SetEditorReadOnly(readOnly);
    }

    /// <summary>
    /// Reads back the current workspace text, joins the new text with Environment.NewLine, and
    /// replaces the whole content as plaintext. The result is always read-only, whatever the state
    /// was before.
    /// </summary>
    public async Task AppendWorkspacePlainText(string text)
    {
        string theme = _settingsService.GetSetting<string>("EditorTheme");
        string currentText = await GetWorkspaceText();
        string newText = currentText + Environment.NewLine + text;
        await SetWorkspaceText("plaintext", theme, newText);
        _workspaceWebView?.SetWordWrap(true);
        _workspaceWebView?.SetEditorReadOnly(true);
    }

    public async Task ShowFileInEditor(FileSystemItem fileItem)
    {
        // Ignores the request unless updates are enabled and the item is a file with a non-empty
        // path. The editor mode then chooses the target, and any mode other than Standard or
        // ManualDiff does nothing.
        if (UpdatesEnabled && fileItem is not null && !fileItem.IsDirectory && fileItem.FullPath is { Length: > 0 })
        {
            switch (_editorMode)
            {
                case EditorMode.Standard:
                    await ShowFileInWorkspaceEditor(fileItem);
                    break;
                case EditorMode.ManualDiff:
                    await ShowFileInManualDiffEditor(fileItem);
                    break;
            }
        }
    }

    /// <summary>
    /// Loads the file into the manual diff editor, sets it as the current file and marks the manual
    /// diff as dirty. Unlike the workspace path, it does not consult RetainUnsavedChanges. Errors
    /// are logged and rethrown to the caller.
    /// </summary>
    private async Task ShowFileInManualDiffEditor(FileSystemItem fileItem)
    {
        var path = fileItem.FullPath;
        try
        {
            if (!System.IO.File.Exists(path))
            {
                throw new FileNotFoundException($"The file '{path}' could not be found.");
            }
            string newText = await TeldeLia.Services.File.Utils.ReadFile(path);
            // When _workspaceWebView is null, the null-conditional chain short-circuits and the
            // language falls back to an empty string.
            string language = _workspaceWebView?.GetHandler<MonacoHandler.MonacoFileRecognitionHandler>()
                              .RecognizeLanguageByFileType(Path.GetExtension(path)) ?? string.Empty;
            if (_manualDiffWebView != null)
            {
                await _manualDiffWebView.UpdateModel(newText, DiffEditorTheme, language);
            }
            await UpdateFileName($"{fileItem.Name}");
            CurrentSelectedFileName = fileItem.FullPath;
            await IsManualDiffDirty.SetAsync(true);
        }
        catch (FileNotFoundException ex)
        {
            _logger.LogError(ex, $"File not found: {path}");
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Error setting workspace file text for {path}");
            throw;
        }
    }

    private async Task ShowFileInWorkspaceEditor(FileSystemItem fileItem)
    {
        // Returns without loading anything when RetainUnsavedChanges reports true.
        if (await RetainUnsavedChanges())
        {
            return;
        }

        try
        {
            // SET UP WORKSPACE WEBVIEW WITH THE CONTENTS OF THE SELECTED FILE
            await SetWorkspaceFileText(fileItem.FullPath);

            // IF A TEXT FILTER OR SYMBOL FILTER IS ACTIVE, HIGHLIGHT THE FILTER TEXT
            if (!(string.IsNullOrEmpty(Filter)))
            {
                await HighlightText(Filter);
            }
            else if (!string.IsNullOrEmpty(SymbolFilter))
            {
                await HighlightText(SymbolFilter);
            }

            await UpdateFileName($"{fileItem.Name}");
            CurrentSelectedFileName = fileItem.FullPath;
            // The file now shown is editable, unlike the read-only prepared or reply text, and
            // userDidPrep is reset for it. Errors are reported through HandleException rather than
            // rethrown.
            _workspaceWebView?.SetEditorReadOnly(false);
            userDidPrep = false;
        }
        catch (Exception ex)
        {
            await HandleException($"Unable to open {fileItem.FullPath}.\n{ex}", ex);
        }
    }

    /// <summary>
    /// Every message, errors included, is shown with the title "Notice" at Informational severity.
    /// It is logged at error level, with the exception when one is given.
    /// </summary>
    public async Task SetErrorText(string text, Exception? ex = null)
    {
        if (ex is not null)
        {
            _logger.LogError(ex, text);
        }
        else
        {
            _logger.LogError(text);
        }

        await MessageBarTitle.SetAsync("Notice");
        await MessageBarMessage.SetAsync(text);
        await MessageBarSeverity.SetAsync(InfoBarSeverity.Informational);
        await ShowMessageBar.SetAsync(true);
    }

    /// <summary>
    /// Clears the dirty flag first, so the flag is cleared even when the load then fails. A missing
    /// file becomes a FileNotFoundException that names the path. The language comes from the file
    /// extension. Both kinds of failure are logged and rethrown for the caller to report.
    /// </summary>
    public async Task SetWorkspaceFileText(string path)
    {
        try
        {
            await UpdateDirty(false);
            // Check if the file exists to prevent "requested resource not found" error
            if (!System.IO.File.Exists(path))
            {
                throw new FileNotFoundException($"The file '{path}' could not be found.");
            }

            string newText = await TeldeLia.Services.File.Utils.ReadFile(path);
            string language = _workspaceWebView?.GetHandler<MonacoHandler.MonacoFileRecognitionHandler>()
                              .RecognizeLanguageByFileType(Path.GetExtension(path)) ?? string.Empty;
            string theme = _settingsService.GetSetting<string>("EditorTheme");
            await SetWorkspaceText(language, theme, newText);
            _workspaceWebView?.SetWordWrap(true);
        }
        catch (FileNotFoundException ex)
        {
            _logger.LogError(ex, $"File not found: {path}");
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Error setting workspace file text for {path}");
            throw;
        }

    }

    /// <summary>
    /// An async void event handler, so the catches here are the only place its failures are
    /// handled. After each edit it marks the workspace dirty only when a file is current; for
    /// example, an edited reply with an empty CurrentSelectedFileName stays clean. It then updates
    /// the selected token count.
    /// </summary>
    public async void OnWorkspaceWebViewContentChanged(object sender, EventArgs e)
    {
        try
        {
            // Text that is no file (prepared text, a reply) has nothing to save.
            await UpdateDirty(!string.IsNullOrEmpty(CurrentSelectedFileName));
            await UpdateSelectedTokens();
            
        }
        catch (FileNotFoundException ex)
        {
            _logger.LogError(ex, "File not found during workspace content change");
            await SetErrorText($"File operation failed: {ex.Message}");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error during workspace content change");
            await SetErrorText($"An error occurred while updating workspace: {ex.Message}");
        }
    }
}
