using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using TeldeLia.Components.Monaco;
using TeldeLia.Models;
using TeldeLia.Services;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

/// <summary>
/// The editors, status-bar labels, layout and recent projects that BindableMainModel and the
/// views read and call.
/// </summary>
public partial record MainModel : IDisposable
{
    /// <summary>
    /// PREP's context limit counts about 3.8 characters per token (HandlePrepFromTree); the
    /// estimates use the same ratio.
    /// </summary>
    private const double CharsPerToken = 3.8;

    private string _symbolFilter = "";

    /// <summary>
    /// Set by BindableMainModel when it wraps this model.
    /// </summary>
    internal object? __reactiveBindableViewModel;

    public void OnPropertyChanged([CallerMemberName] string? name = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    public void Dispose()
    {
        _elapsedTimer?.Dispose();
        _fileSystemWatcher?.Dispose();
        _fileSystemCts?.Cancel();
    }

    public async Task HandleException(string errorMessage, Exception? ex = null)
    {
        await SetErrorText(errorMessage, ex);
    }

    #region Editors

    public async Task<string> GetWorkspaceText() => _workspaceWebView?.EditorContent ?? string.Empty;

    public async Task SetWorkspaceText(string languageId, string themeId, string content)
    {
        if (_workspaceWebView is null)
        {
            return;
        }

        _workspaceWebView.EditorLanguage = languageId;
        _workspaceWebView.EditorTheme = themeId;
        _workspaceWebView.EditorContent = content;
    }

    public async Task<string> GetRequest() => _requestWebView?.EditorContent ?? string.Empty;

    public async Task SetRequest(string text)
    {
        if (_requestWebView is not null)
        {
            _requestWebView.EditorContent = text;
        }
    }

    // The modified text last given to the diff editor, read back while the editor has not loaded.
    private string _diffModifiedText = string.Empty;

    public async Task<string> GetDiffModifiedText() => _diffWebView is null ? _diffModifiedText : await _diffWebView.GetModifiedContentAsync();

    public async Task<string> GetManualDiffModifiedText() => await _manualDiffWebView.GetModifiedContentAsync();

    /// <summary>
    /// The request editor starts with the request text saved by the debounce timer (SaveRequest).
    /// </summary>
    public void OnRequestWebViewLoaded(object sender, EventArgs e)
    {
        if (sender is not MonacoRequestEditor requestEditor)
        {
            return;
        }

        _requestWebView = requestEditor;
        _requestWebView.UIThreadDispatcher = _dispatcher;
        _requestWebView.EditorTheme = RequestEditorTheme;
        _requestWebView.EditorContent = _settingsService.GetSetting<string>("RequestText") ?? string.Empty;
    }

    public async void OnRequestWebViewContentChanged(object sender, EventArgs e)
    {
        await SaveRequest();
    }

    /// <summary>
    /// The three editors share one grid cell; each Display call shows one and records the mode
    /// that ShowFileInEditor and SAVE switch on. Before the editors have loaded it only sets the
    /// mode.
    /// </summary>
    public Task DisplayEditor() => ShowEditor(EditorMode.Standard);

    public Task DisplayDiffEditor() => ShowEditor(EditorMode.AutoDiff);

    public Task DisplayManualDiffEditor() => ShowEditor(EditorMode.ManualDiff);

    private Task ShowEditor(EditorMode mode)
    {
        _editorMode = mode;
        if (_workspaceWebView != null)
        {
            _workspaceWebView.Visibility = mode == EditorMode.Standard ? Visibility.Visible : Visibility.Collapsed;
        }
        if (_diffWebView != null)
        {
            _diffWebView.Visibility = mode == EditorMode.AutoDiff ? Visibility.Visible : Visibility.Collapsed;
        }
        if (_manualDiffWebView != null)
        {
            _manualDiffWebView.Visibility = mode == EditorMode.ManualDiff ? Visibility.Visible : Visibility.Collapsed;
        }
        return Task.CompletedTask;
    }

    public async Task SetEditorTheme(string theme)
    {
        if (_workspaceWebView != null)
        {
            _workspaceWebView.EditorTheme = theme;
        }
    }

    public async Task SetRequestEditorTheme(string theme)
    {
        if (_requestWebView != null)
        {
            _requestWebView.EditorTheme = theme;
        }
    }

    public async Task SetTabSpaces(int tabSpaces)
    {
        if (_workspaceWebView != null)
        {
            _workspaceWebView.EditorTabSpaces = tabSpaces;
        }
    }

    public async Task SetFontSize(int fontSize)
    {
        if (_workspaceWebView != null)
        {
            _workspaceWebView.EditorFontSize = fontSize;
        }
    }

    /// <summary>
    /// Takes a file name or extension and sets the language Monaco recognises for it.
    /// </summary>
    public async Task SetWorkspaceLanguage(string fileName)
    {
        var languageId = _workspaceWebView?.GetHandler<TeldeLia.Components.Monaco.MonacoHandler.MonacoFileRecognitionHandler>()
            .RecognizeLanguageByFileType(Path.GetExtension(fileName)) ?? string.Empty;
        await SetWorkspaceLanguageById(languageId);
    }

    public async Task SetWorkspaceLanguageById(string languageId)
    {
        if (_workspaceWebView != null)
        {
            _workspaceWebView.EditorLanguage = languageId;
        }
    }

    /// <summary>
    /// Takes Monaco editor options as a JavaScript object literal, for example "{ minimap: { enabled: false } }".
    /// </summary>
    public async Task SetEditorOptions(string options)
    {
        await RunWorkspaceScript($"editor.updateOptions({options});");
    }

    public async Task HighlightText(string text)
    {
        if (_workspaceWebView != null)
        {
            await _workspaceWebView.HighlightText(text);
        }
    }

    public async Task ScrollToBottom()
    {
        if (_workspaceWebView != null)
        {
            await _workspaceWebView.ScrollToBottom();
        }
    }

    public async Task HandleWorkspaceSearch()
    {
        await RunWorkspaceScript("editor.focus(); editor.getAction('actions.find').run();");
    }

    private async Task RunWorkspaceScript(string script)
    {
        if (_workspaceWebView != null)
        {
            await _workspaceWebView.ExecuteEditorScriptAsync(script);
        }
    }

    private void InvalidateVisualTree(UIElement element)
    {
        element.InvalidateMeasure();
        element.InvalidateArrange();
    }

    private async Task UpdateTheme(UserSettings? updatedSettings, UserSettings currentSettings)
    {
        if (updatedSettings.Theme != currentSettings.Theme)
        {
            await ApplyTheme(updatedSettings.Theme);
        }
    }

    #endregion

    #region Settings read by the views

    public string EditorTheme => _settingsService.GetSetting<string>("EditorTheme");
    public string DiffEditorTheme => _settingsService.GetSetting<string>("DiffEditorTheme");
    public string DiffEditorLayout => _settingsService.GetSetting<string>("DiffEditorLayout");
    public string RequestEditorTheme => _settingsService.GetSetting<string>("RequestEditorTheme");
    public int EditorFontSize => _settingsService.GetSetting<int>("FontSize");
    public int EditorTabSpaces => _settingsService.GetSetting<int>("TabSpaces");
    public int ColumnLabelFontSize => _settingsService.GetSetting<int>("FontSize");

    /// <summary>
    /// The tip bar shows only when tips are on and there is a tip to show.
    /// </summary>
    public bool ShowNextStep
    {
        get => _settingsService.GetSetting<bool>("ShowNextStep") && !string.IsNullOrEmpty(NextStepTip);
        set
        {
            _settingsService.SetSetting("ShowNextStep", value);
            OnPropertyChanged();
        }
    }

    public double CommandBarScale
    {
        get => _commandBarScale;
        set
        {
            _commandBarScale = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(CommandBarHeight));
        }
    }

    /// <summary>
    /// A 16-pixel icon gives a 40-pixel button bar; larger icons scale it.
    /// </summary>
    public GridLength CommandBarHeight => new(40 * CommandBarScale);

    public ObservableCollection<FileSystemItem> RootItems => new(_fileTreeService.GetDirectoryStructure());

    #endregion

    #region Layout

    public GridLength TreeViewColumnWidth
    {
        get => treeColumnWidth;
        set { treeColumnWidth = value; OnPropertyChanged(); }
    }

    public GridLength RequestEditHeight
    {
        get => requestEditHeight;
        set { requestEditHeight = value; OnPropertyChanged(); }
    }

    public GridLength WorkspaceEditHeight
    {
        get => workspaceEditHeight;
        set { workspaceEditHeight = value; OnPropertyChanged(); }
    }

    /// <summary>
    /// The saved sizes are pixels; none saved (0) keeps the default star sizes.
    /// </summary>
    public void LoadTreeLayout()
    {
        var width = _settingsService.GetSetting<double>("TreeViewColumnValue");
        if (width > 0)
        {
            TreeViewColumnWidth = new GridLength(width, GridUnitType.Pixel);
        }
    }

    public void SaveTreeWidth(ColumnDefinition column)
    {
        _settingsService.SetSetting("TreeViewColumnValue", column.ActualWidth);
    }

    public void LoadRequestLayout()
    {
        var height = _settingsService.GetSetting<double>("RequestEditValue");
        if (height > 0)
        {
            RequestEditHeight = new GridLength(height, GridUnitType.Pixel);
        }
    }

    public void SaveRequestHeight(RowDefinition row)
    {
        _settingsService.SetSetting("RequestEditValue", row.ActualHeight);
    }

    #endregion

    #region Status bar

    public async Task UpdateStatus(string status) => await StatusLabel.SetAsync(status);

    public async Task UpdateFileName(string fileName) => await FileNameLabel.SetAsync(fileName);

    public async Task UpdateMessage(string message) => await MessageLabel.SetAsync(message);

    public async Task UpdateStep(int step) => await StepLabel.SetAsync($"Step: {step}");

    /// <summary>
    /// No time clears the label.
    /// </summary>
    public async Task UpdateElapsedTime(TimeSpan? elapsed = null)
    {
        await ElapsedTimeLabel.SetAsync(elapsed is { } time ? $"Time: {time:mm\\:ss}" : string.Empty);
    }

    /// <summary>
    /// "current of total" while stepping through the changes; the total alone for the overview;
    /// no arguments clear the label.
    /// </summary>
    public async Task UpdateChanges(int? TotalChanges = null, int? CurrentChange = null)
    {
        var label = TotalChanges is null ? string.Empty
            : CurrentChange is null ? $"Changes: {TotalChanges}"
            : $"Change {CurrentChange} of {TotalChanges}";
        await ChangesLabel.SetAsync(label);
    }

    public async Task UpdateDirty(bool isDirty)
    {
        await IsDirty.SetAsync(isDirty);
        await EnableSaveButton(isDirty);
        await UpdateFileNameLabel();
    }

    public async Task<long> GetTotalBytesInSelectedFiles()
    {
        return _selectionService.GetSelectedFiles().Sum(f => f.Size);
    }

    /// <summary>
    /// The token label counts the checked files and the request.
    /// </summary>
    public async Task UpdateSelectedTokens()
    {
        var characters = await GetTotalBytesInSelectedFiles() + (await GetRequest()).Length;
        var tokens = (long)Math.Ceiling(characters / CharsPerToken);
        await TokenCountLabel.SetAsync($"Tokens: {tokens:N0} of {SelectedLLMModel.MaxInTokens:N0}");
    }

    /// <summary>
    /// One call sends the request text and the body that SEND has just set.
    /// </summary>
    public async Task<long> EstimateTokensPerCall()
    {
        return (long)Math.Ceiling((requestText.Length + body.Length) / CharsPerToken);
    }

    /// <summary>
    /// A send makes one call, so the estimate for the send is the estimate for that call.
    /// </summary>
    public async Task<long> EstimateTokens()
    {
        return await EstimateTokensPerCall();
    }

    /// <summary>
    /// At or above the TokenNotice setting the user must approve the send, as in CC mode
    /// (CheckTokenCountCCMode).
    /// </summary>
    public async Task<bool> CheckTokenCount(long tokenCount)
    {
        if (tokenCount < _settingsService.GetSetting<int>("TokenNotice"))
        {
            return true;
        }

        return await _navigator.ShowMessageDialogAsync<string>(this,
            title: "Token Use Approval",
            content: $"Your request is about to use an estimated {StringHelper.FormatNumberWithK(tokenCount)} tokens. To adjust this advisory see settings.",
            buttons: [new DialogAction("Approve"), new DialogAction("Abort")]
        ) == "Approve";
    }

    #endregion

    #region Model, keys and version

    /// <summary>
    /// The model's key setting names the environment variable that holds its API key; CC mode
    /// uses the account instead.
    /// </summary>
    public async Task CheckApiKey(LLMModel model)
    {
        if (model is null || model.Code == "cc_mode")
        {
            return;
        }

        var variable = _settingsService.GetSetting<string>(model.ApiKeySettingKey);
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(variable ?? string.Empty)))
        {
            await SetErrorText($"No API key for {model.API}: set the environment variable {variable}, or choose another LLM.");
        }
    }

    /// <summary>
    /// The sign-in service stores the oldest version the backend still serves and the latest one.
    /// Older than the oldest: the program says so and closes. Older than the latest: a notice.
    /// Nothing stored yet (never signed in) checks nothing.
    /// </summary>
    public async Task CheckVersion()
    {
        var current = TeldeLiaUtils.DetermineVersion();
        var oldest = _settingsService.GetSetting<string>("OldestVersion");
        var latest = _settingsService.GetSetting<string>("LatestVersion");

        if (!string.IsNullOrEmpty(oldest) && TeldeLiaUtils.CompareSemanticVersions(current, oldest) < 0)
        {
            await _navigator.ShowMessageDialogAsync<string>(this,
                title: "Update Required",
                content: $"This version ({current}) is no longer supported. Please install version {oldest} or later.",
                buttons: [new DialogAction("Close")]);
            Environment.Exit(1);
        }
        else if (!string.IsNullOrEmpty(latest) && TeldeLiaUtils.CompareSemanticVersions(current, latest) < 0)
        {
            await SetErrorText($"Version {latest} is available (this is {current}). Use Help | Check for Updates.");
        }
    }

    #endregion

    #region Recent projects

    /// <summary>
    /// The RecentProjects setting holds a JSON list of folders, most recent first.
    /// </summary>
    public void LoadRecentProjects()
    {
        var json = _settingsService.GetSetting<string>("RecentProjects");
        _recentProjects = string.IsNullOrEmpty(json) ? [] : JsonSerializer.Deserialize<List<string>>(json) ?? [];
    }

    public void AddRecentProject(string projectPath)
    {
        _recentProjects.Remove(projectPath);
        _recentProjects.Insert(0, projectPath);
        if (_recentProjects.Count > MaxProjects)
        {
            _recentProjects.RemoveRange(MaxProjects, _recentProjects.Count - MaxProjects);
        }
        _settingsService.SetSetting("RecentProjects", JsonSerializer.Serialize(_recentProjects));
        for (int i = 1; i <= MaxProjects; i++)
        {
            OnPropertyChanged($"RecentProject{i}");
        }
    }

    private string RecentProject(int index) => index < _recentProjects.Count ? _recentProjects[index] : string.Empty;

    public string RecentProject1 => RecentProject(0);
    public string RecentProject2 => RecentProject(1);
    public string RecentProject3 => RecentProject(2);
    public string RecentProject4 => RecentProject(3);
    public string RecentProject5 => RecentProject(4);
    public string RecentProject6 => RecentProject(5);
    public string RecentProject7 => RecentProject(6);
    public string RecentProject8 => RecentProject(7);
    public string RecentProject9 => RecentProject(8);
    public string RecentProject10 => RecentProject(9);

    #endregion
}
