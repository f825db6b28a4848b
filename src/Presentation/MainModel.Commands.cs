using System.Diagnostics;
using Microsoft.Extensions.Logging;
using TeldeLia.Models;
using TeldeLia.Services;
using TeldeLia.Services.File;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

/// <summary>
/// The menu and button-bar commands that BindableMainModel exposes. Most of them run a handler
/// another piece of MainModel defines under its own name.
/// </summary>
public partial record MainModel
{
    public Task OnLogin() => HandleLogin();
    public Task OnLogout() => HandleLogout();
    public Task OnRefresh() => HandleRefresh();
    public Task OnListFiles() => HandleListFiles();
    public Task OnListFilteredFiles() => HandleListFilteredFiles();
    public Task OnSend() => HandleSendNormal();
    public Task OnSymbols() => HandleSendSymbols();
    public Task OnSummary() => HandleSendSummary();
    public Task OnParallel() => HandleSendParallel();
    public Task OnSuggest() => HandleSendSuggest();
    public Task OnBack() => HandleNavigateBack();
    public Task OnNext() => HandleNavigateNext();
    public Task OnBrowse() => HandleBrowse();
    public Task onCreateNewProject() => HandleCreateNewProject();
    public Task OnVersionSnapshot() => CreateSnapshot();
    public Task OnVersionRestore() => HandleVersionRestore();
    public Task OnShowConfigFolder() => OpenConfigFolder();
    public Task OnShowHistoryFolder() => OpenHistoryFolder();
    public Task OnShowLogsFolder() => OpenLogsFolder();
    public Task OnClearSelections() => HandleClearSelections();
    public Task OnSettings() => HandleSettings();
    public Task OnLogRequest() => HandleLogRequest();
    public Task OnLogOutput() => HandleLogOutput();
    public Task OnLogStats() => HandleLogStats();
    public Task OnStats() => HandleLogStats();
    public Task OnSearch() => HandleWorkspaceSearch();
    public Task OnPrep() => HandlePrep();
    public Task OnSave() => HandleSave();
    public Task OnShowMissingSummary() => HandleShowMissingSummary();
    public Task HandleBuild() => Build();
    public Task OnBuild() => Build();
    public Task HandleAbout() => ShowAbout();
    public Task OnAbout() => ShowAbout();
    public Task OnLicenseCommand() => HandleLicenseCommand();
    public Task OnSupportSnapshot() => HandleSupportSnapshot();
    public Task OnWebsite() => OpenGitHubRepository();
    public Task OnDocs() => OpenDocsPage();
    public Task OnCheckForUpdates() => VisitReleasesPage();
    public Task OnReportIssue() => NavigateToAuthorSite();
    public Task OnDebugDiff() => HandleDebugManualDiff();
    public Task OnDebugManualDiff() => HandleDebugManualDiff();
    public Task OnRestart() => HandleRestart();
    public Task OnRun() => HandleRun();

    /// <summary>
    /// SAVE writes the view that is showing: the diff under review, or the workspace file. Saving
    /// a diff moves on to the next change.
    /// </summary>
    public async Task HandleSave()
    {
        try
        {
            if (_editorMode == EditorMode.Standard)
            {
                await HandleSaveWorkspace();
            }
            else
            {
                await SaveChangesWithPrompt();
            }
        }
        catch (FileSaveException ex)
        {
            await HandleException(ex.Message, ex);
        }
    }

    /// <summary>
    /// Saves the current diff without moving on, so callers that go on navigating themselves
    /// (RetainUnsavedChanges) do not skip a change.
    /// </summary>
    public async Task HandleSaveDiff()
    {
        var change = _diffService.GetCurrentChange();
        if (change == null)
        {
            return;
        }

        var (fileName, text) = await GetDiffToSave(change);
        await SaveFile(fileName, text);
        await HandleSuccessfulSave(change, fileName);
    }

    /// <summary>
    /// What SAVE writes for a diff. The manual diff pane wins when it is the editor showing or is
    /// dirty and goes to the file it holds (CurrentSelectedFileName: the change's file, or the file
    /// last clicked in the tree, see ShowFileInManualDiffEditor); otherwise the diff pane's text
    /// goes to the change's file.
    /// </summary>
    private async Task<(string FileName, string Text)> GetDiffToSave(FileCodeChanges change)
        => _editorMode == EditorMode.ManualDiff || await IsManualDiffDirty
            ? (CurrentSelectedFileName, await GetManualDiffModifiedText())
            : (change.FileName, await GetDiffModifiedText());

    /// <summary>
    /// A relative change path is written under the project root.
    /// </summary>
    private async Task SaveFile(string path, string text)
    {
        await TeldeLia.Services.File.Utils.SaveCodeToFile(Path.Combine(RootPath, path), text);
    }

    private async Task HandleSuccessfulSave(FileCodeChanges change, string fileName)
    {
        change.Status = CodeChangeStatus.Saved;
        await _indexService.UpdateFileIndex(Path.Combine(RootPath, fileName));
        await IsDiffDirty.SetAsync(false);
        await IsManualDiffDirty.SetAsync(false);
        await EnableSaveButton(false);
        await UpdateStatus($"Saved {fileName}");
        await UpdateFileNameLabel();
    }

    /// <summary>
    /// NEXT and BACK leave an edited diff only after the unsaved-changes prompt allows it.
    /// </summary>
    private async Task<bool> CanNavigateAway()
    {
        return !await RetainUnsavedChanges();
    }

    /// <summary>
    /// PREP puts the request, the checked files and the rules file into the workspace; the next
    /// SEND then sends the workspace text as it stands (userDidPrep).
    /// </summary>
    public async Task HandlePrep()
    {
        if (await RetainUnsavedChanges())
        {
            return;
        }

        var (result, fullCode) = await HandlePrepFromTree();
        if (!result)
        {
            return;
        }

        // The prepared text is no file: SAVE finds no path (HandlePrepFromTree clears the label).
        CurrentSelectedFileName = string.Empty;
        await SetWorkspacePlainText(fullCode, false);
        userDidPrep = true;
        NextStepTip = "Edit the prepared text if needed, then click SEND.";
    }

    /// <summary>
    /// RUN starts the file last clicked in the tree, or the RunFilePath setting when no file is
    /// clicked; the run handlers report back through RunService's events.
    /// </summary>
    public async Task HandleRun()
    {
        var projectPath = RootPath;
        var filePath = _lastClickedItem is { IsDirectory: false } item
            ? item.FullPath
            : Path.Combine(projectPath ?? string.Empty, _settingsService.GetSetting<string>("RunFilePath") ?? string.Empty);

        if (!await _runService.ValidateProjectSettings() || !_runService.ValidateFilePath(filePath))
        {
            return;
        }

        _runService.RunProject(filePath, _runService.SetupRunPaths(projectPath));
    }

    /// <summary>
    /// Starts a new instance of the program and closes this one, after the unsaved-changes prompt.
    /// </summary>
    public async Task HandleRestart()
    {
        if (await RetainUnsavedChanges())
        {
            return;
        }

        _isRestarting = true;
        Process.Start(new ProcessStartInfo(Environment.ProcessPath!) { UseShellExecute = false });
        Microsoft.UI.Xaml.Application.Current.Exit();
    }

    /// <summary>
    /// Lists the project files with no "Summary:" comment near their top, the same first 500
    /// characters that SUGGEST searches (PrepareSuggestFileList).
    /// </summary>
    public async Task HandleShowMissingSummary()
    {
        if (await RetainUnsavedChanges())
        {
            return;
        }

        var rootPath = RootPath;
        var missing = new List<string>();
        foreach (var file in _fileTreeService.GetAllFiles())
        {
            var text = await System.IO.File.ReadAllTextAsync(file.FullPath);
            var head = text.Length > 500 ? text[..500] : text;
            if (!head.Contains("Summary:", StringComparison.OrdinalIgnoreCase))
            {
                missing.Add(Path.GetRelativePath(rootPath, file.FullPath));
            }
        }

        await SetWorkspacePlainText($"Files without a summary ({missing.Count}):\n" + string.Join("\n", missing), true);
    }

    /// <summary>
    /// Checks the files the request names between asterisks, as a SUGGEST reply names them.
    /// </summary>
    public async Task OnParseFilesFromRequest()
    {
        await ParseSuggestionResponseAndCheckFiles(await GetRequest(), RootPath);
    }

    public async Task ParseFunctionsFromFiles(IEnumerable<string> files)
    {
        var lines = new List<string>();
        foreach (var file in files)
        {
            lines.Add(file);
            lines.AddRange(_suggestService.ExtractFunctions(file, await System.IO.File.ReadAllTextAsync(file)));
        }

        await SetWorkspacePlainText(string.Join("\n", lines), true);
    }

    public async Task ParseClassesFromFiles(IEnumerable<string> files)
    {
        var lines = new List<string>();
        foreach (var file in files)
        {
            lines.Add(file);
            var text = await System.IO.File.ReadAllTextAsync(file);
            lines.AddRange(System.Text.RegularExpressions.Regex.Matches(text, @"^.*\b(class|record|struct|interface)\s+\w+.*$", System.Text.RegularExpressions.RegexOptions.Multiline)
                .Select(m => m.Value.Trim()));
        }

        await SetWorkspacePlainText(string.Join("\n", lines), true);
    }

    /// <summary>
    /// Debug commands: run the request text as a script in the diff editors.
    /// </summary>
    public async Task OnScriptTest()
    {
        if (_diffWebView != null)
        {
            await _diffWebView.ExecuteEditorScriptAsync(await GetRequest());
        }
    }

    public async Task OnManualDiffScriptTest()
    {
        if (_manualDiffWebView != null)
        {
            await _manualDiffWebView.ExecuteEditorScriptAsync(await GetRequest());
        }
    }

    /// <summary>
    /// The recent-history dialog lists the input log's entries, newest first; the chosen request
    /// goes back into the Request box.
    /// </summary>
    public async Task OnRecent()
    {
        var logPath = _settingsService.GetSetting<string>("InputHistoryPath");
        if (string.IsNullOrEmpty(logPath) || !logPath.ApplicationDataFileExists())
        {
            await SetErrorText("Input history log file does not exist yet.");
            return;
        }

        // Each entry is "date\nfiles\nrequest" ended by a row of equals signs (LogFileChanges).
        var log = await logPath.ReadFile();
        _recentLogs = log.Split("\n=============", StringSplitOptions.RemoveEmptyEntries)
            .Select(e => e.Trim('\n', '\r', '='))
            .Where(e => e.Contains('\n'))
            .Select(e => (e[..e.IndexOf('\n')], e[(e.IndexOf('\n') + 1)..]))
            .Reverse()
            .ToList();

        var selected = await ShowRecentHistoryDialog(_recentLogs);
        if (selected != null)
        {
            await SetRequest(selected.Request);
        }
    }

    public void ResetRecentLogIndex()
    {
        _recentLogIndex = 0;
    }

    /// <summary>
    /// The menu passes the project path shown by RecentProject1-10.
    /// </summary>
    public async Task OnOpenRecentProject(object project)
    {
        if (project is not string path || string.IsNullOrEmpty(path))
        {
            return;
        }

        if (await RetainUnsavedChanges())
        {
            return;
        }

        if (!Directory.Exists(path))
        {
            await SetErrorText($"Cannot find {path}.");
            return;
        }

        await InitializeProject(path);
    }

    /// <summary>
    /// The prompt button shows the prompt kickers file, found like the rules file under the
    /// project root.
    /// </summary>
    public async Task OnPrompt()
    {
        var path = _settingsService.GetSetting<string>("PromptKickersFilePath");
        if (string.IsNullOrEmpty(path))
        {
            await SetErrorText("Prompt kickers file path is not set in settings.");
            return;
        }

        var fullPath = Path.Combine(RootPath ?? string.Empty, path);
        if (!System.IO.File.Exists(fullPath))
        {
            await SetErrorText($"Cannot find {fullPath}.");
            return;
        }

        await SetWorkspacePlainText(await System.IO.File.ReadAllTextAsync(fullPath), true);
    }

    /// <summary>
    /// Hides the next-step tips after the user confirms; they can be turned on again in settings.
    /// </summary>
    public async Task<bool> ConfirmCloseTips()
    {
        var answer = await _navigator.ShowMessageDialogAsync<string>(this,
            title: "Hide Tips",
            content: "Hide the next-step tips? They can be shown again in Settings.",
            buttons: [new DialogAction("Yes"), new DialogAction("No")]);
        if (answer != "Yes")
        {
            return false;
        }

        ShowNextStep = false;
        return true;
    }
}
