/*
 * Provides the startup half of the main view model. The constructor stores the injected services,
 * subscribes to their events, builds a one-second elapsed-time timer, loads layouts and displays
 * the editor. It also reads settings such as the selected model, icon size and root path.
 * InitializeWorkspace runs later, once a XamlRoot can be found: it applies the named theme,
 * overlays user colors, refreshes authentication, loads the file tree and selection, reports a
 * previous crash and sets the initial button states. OnWorkspaceWebViewLoaded attaches the Monaco
 * editors and routes their save events to OnSave. Colors and flags are shared through IState
 * properties written with State.SetAsync or UpdateAsync.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HtmlAgilityPack;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions;
using Uno.Extensions.Authentication;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Microsoft.Extensions.Logging;
using TeldeLia.Components.Monaco;
using TeldeLia.Models;
using TeldeLia.Services;
using TeldeLia.Presentation.Dialogs;
using TeldeLia.Services.File;
using Lucene.Net.Store;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Microsoft.UI.Text;
using TeldeLia.Services.Endpoints;
using System.Linq;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Configuration;
using System.Collections.Concurrent;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using Microsoft.UI.Xaml.Media;
using TeldeLia.Services.Interfaces;
using System.Runtime.InteropServices;
using Windows.UI;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Input;
using Windows.Foundation;
using Microsoft.UI.Xaml.Input;
using System.Timers;
using System.Runtime.CompilerServices;
using OpenAI.Models;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation;
using Uno.Toolkit.UI;
using CommunityToolkit.WinUI.Controls;

namespace TeldeLia.Presentation;

public partial record MainModel : INotifyPropertyChanged
{
	/// <summary>
	/// Maps the theme name to a column index: Light 0, Dark 1, Mix 2, and any other name to 0. Each
	/// GetThemeStrings(n) row holds one UI slot's colors per theme. For "Dark" the main window
	/// background becomes GetThemeStrings(0)[1], and the other slots follow rows 1 to 13 the same
	/// way.
	/// </summary>
	private async Task ApplyTheme(string theme)
	{
		// Determine theme index based on theme name
		int themeIndex = theme switch
		{
			"Light" => 0,
			"Dark" => 1,
			"Mix" => 2,
			_ => 0
		};
		await State.SetAsync(MainWindowBackgroundColor, ThemeConfiguration.Colors.GetThemeStrings(0)[themeIndex], CancellationToken.None);
		await State.SetAsync(MainWindowForegroundColor, ThemeConfiguration.Colors.GetThemeStrings(1)[themeIndex], CancellationToken.None);
		await State.SetAsync(BackgroundColor, ThemeConfiguration.Colors.GetThemeStrings(2)[themeIndex], CancellationToken.None);
		await State.SetAsync(UnchangedCodeColor, ThemeConfiguration.Colors.GetThemeStrings(3)[themeIndex], CancellationToken.None);
		await State.SetAsync(InsertedCodeColor, ThemeConfiguration.Colors.GetThemeStrings(4)[themeIndex], CancellationToken.None);
		await State.SetAsync(RemovedCodeColor, ThemeConfiguration.Colors.GetThemeStrings(5)[themeIndex], CancellationToken.None);
		await State.SetAsync(MenuBarBackgroundColor, ThemeConfiguration.Colors.GetThemeStrings(6)[themeIndex], CancellationToken.None);
		await State.SetAsync(MenuBarForegroundColor, ThemeConfiguration.Colors.GetThemeStrings(7)[themeIndex], CancellationToken.None);
		await State.SetAsync(ButtonBarBackgroundColor, ThemeConfiguration.Colors.GetThemeStrings(8)[themeIndex], CancellationToken.None);
		await State.SetAsync(ButtonBarForegroundColor, ThemeConfiguration.Colors.GetThemeStrings(9)[themeIndex], CancellationToken.None);
		// The button icon color is the one slot read from the separate ButtonIconThemes array
		// instead of a GetThemeStrings row.
		await State.SetAsync(ButtonIconColor, ThemeConfiguration.Colors.ButtonIconThemes[themeIndex], CancellationToken.None);
		await State.SetAsync(StatusBarBackgroundColor, ThemeConfiguration.Colors.GetThemeStrings(10)[themeIndex], CancellationToken.None);
		await State.SetAsync(StatusBarForegroundColor, ThemeConfiguration.Colors.GetThemeStrings(11)[themeIndex], CancellationToken.None);
		await State.SetAsync(FileTreeBackgroundColor, ThemeConfiguration.Colors.GetThemeStrings(12)[themeIndex], CancellationToken.None);
		await State.SetAsync(FileTreeForegroundColor, ThemeConfiguration.Colors.GetThemeStrings(13)[themeIndex], CancellationToken.None);
		// Mix takes its custom colors from column 2 but keeps the Light element theme for the
		// built-in XAML controls.
		if (theme == "Mix")
		{
			SystemThemeHelper.SetElementTheme(App.MainWindow.Content.XamlRoot, ElementTheme.Light);
		}
		else
		{
			SystemThemeHelper.SetElementTheme(App.MainWindow.Content.XamlRoot, theme == "Light" ? ElementTheme.Light : ElementTheme.Dark);
		}

		// Both steps run after the element theme is set on the root, so the tree is invalidated
		// and laid out again with the new theme in place.
		InvalidateVisualTree(App.MainWindow.Content!);

		if (App.MainWindow.Content is FrameworkElement rootElement)
		{
			rootElement.UpdateLayout();

			// For Mix theme, schedule an additional update after a short delay to ensure titlebar is updated
			if (theme == "Mix")
			{
				// The lambda is async, so the dispatcher does not wait out the delay, and the
				// TryEnqueue result is not checked.
				App.MainWindow.DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, async () =>
				{
					await Task.Delay(100);
					rootElement.UpdateLayout();
				});
			}
		}
	}

	/// <summary>
	/// Calls SetEditorTheme only when the editor theme differs from the current settings, so
	/// unchanged themes are not set again; the two methods below do the same for the diff and
	/// request editors.
	/// </summary>
	private async Task UpdateEditorTheme(UserSettings updatedSettings, UserSettings currentSettings)
	{
		if (updatedSettings.EditorTheme != currentSettings.EditorTheme)
		{
			await SetEditorTheme(updatedSettings.EditorTheme);
		}
	}

	private async Task UpdateDiffEditorTheme(UserSettings updatedSettings, UserSettings currentSettings)
	{
		if (updatedSettings.DiffEditorTheme != currentSettings.DiffEditorTheme)
		{
			await SetDiffEditorTheme(updatedSettings.DiffEditorTheme);
		}
	}

	private async Task UpdateRequestEditorTheme(UserSettings updatedSettings, UserSettings currentSettings)
	{
		if (updatedSettings.RequestEditorTheme != currentSettings.RequestEditorTheme)
		{
			await SetRequestEditorTheme(updatedSettings.RequestEditorTheme);
		}
	}

	/// <summary>
	/// Writes the color's string form into the state only when the two nullable colors differ. If
	/// the updated color is null but the current one is not, the state becomes "#FFFFFF".
	/// </summary>
	private static async Task UpdateColor(Color? updatedColor, Color? currentColor, IState<string> property)
	{
		if (updatedColor != currentColor)
		{
			await State.UpdateAsync(property, _ => updatedColor?.ToString() ?? "#FFFFFF");
		}
	}

	/// <summary>
	/// Overlays user-chosen colors on whatever ApplyTheme set. InitializeWorkspace passes a fresh
	/// UserSettings as the current value, so at startup a color is written only where the saved
	/// setting differs from the default.
	/// </summary>
	private async Task UpdateColors(UserSettings updatedSettings, UserSettings currentSettings)
	{
		await UpdateColor(updatedSettings.BackgroundColor, currentSettings.BackgroundColor, BackgroundColor);
		await UpdateColor(updatedSettings.UnchangedCodeColor, currentSettings.UnchangedCodeColor, UnchangedCodeColor);
		await UpdateColor(updatedSettings.InsertedCodeColor, currentSettings.InsertedCodeColor, InsertedCodeColor);
		await UpdateColor(updatedSettings.RemovedCodeColor, currentSettings.RemovedCodeColor, RemovedCodeColor);
		await UpdateColor(updatedSettings.MenuBarBackgroundColor, currentSettings.MenuBarBackgroundColor, MenuBarBackgroundColor);
		await UpdateColor(updatedSettings.MenuBarForegroundColor, currentSettings.MenuBarForegroundColor, MenuBarForegroundColor);
		await UpdateColor(updatedSettings.ButtonBarBackgroundColor, currentSettings.ButtonBarBackgroundColor, ButtonBarBackgroundColor);
		await UpdateColor(updatedSettings.ButtonBarForegroundColor, currentSettings.ButtonBarForegroundColor, ButtonBarForegroundColor);
		await UpdateColor(updatedSettings.StatusBarBackgroundColor, currentSettings.StatusBarBackgroundColor, StatusBarBackgroundColor);
		await UpdateColor(updatedSettings.StatusBarForegroundColor, currentSettings.StatusBarForegroundColor, StatusBarForegroundColor);
		await UpdateColor(updatedSettings.MainWindowBackgroundColor, currentSettings.MainWindowBackgroundColor, MainWindowBackgroundColor);
		await UpdateColor(updatedSettings.MainWindowForegroundColor, currentSettings.MainWindowForegroundColor, MainWindowForegroundColor);
		await UpdateColor(updatedSettings.FileTreeBackgroundColor, currentSettings.FileTreeBackgroundColor, FileTreeBackgroundColor);
		await UpdateColor(updatedSettings.FileTreeForegroundColor, currentSettings.FileTreeForegroundColor, FileTreeForegroundColor);

		// The icon color is stored with SetAsync as the setting's own value, without going through
		// UpdateColor's null fallback.
		if (updatedSettings.ButtonIconColor != currentSettings.ButtonIconColor)
		{
			await State.SetAsync(ButtonIconColor, updatedSettings.ButtonIconColor, CancellationToken.None);
		}
	}

	/// <summary>
	/// The getter can return null until EnsureXamlRoot succeeds. The setter ignores null and the
	/// current value, so PropertyChanged fires only on a real change.
	/// </summary>
	public XamlRoot XamlRoot
	{
		get => _xamlRoot!;
		private set
		{
			if (value != null && _xamlRoot != value)
			{
				_xamlRoot = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// Returns at once if a root is already known. Otherwise it makes five attempts, waiting about
	/// five seconds in all.
	/// </summary>
	private async Task<bool> EnsureXamlRoot()
	{
		if (_xamlRoot != null)
		{
			return true;
		}

		_logger.LogInformation("Initializing XamlRoot...");

		// Try multiple times with increasing delays
		for (int attempt = 0; attempt < 5; attempt++)
		{
			if (attempt > 0)
			{
				await Task.Delay(attempt * 500); // 0ms, 500ms, 1000ms, 1500ms, 2000ms
				await _dispatcher.ExecuteAsync(() => { }); // Allow UI thread to process
			}

			// Try to get XamlRoot from multiple sources
			XamlRoot = (App.MainWindow?.Content as FrameworkElement)?.XamlRoot ?? Content?.XamlRoot;

			// A null assignment above is ignored by the setter, so this reads whatever root was
			// stored before, if any.
			if (XamlRoot != null)
			{
				_logger.LogInformation("XamlRoot initialized successfully");
				return true;
			}

			_logger.LogWarning($"XamlRoot initialization attempt {attempt + 1} failed");
		}

		_logger.LogError("Failed to initialize XamlRoot after multiple attempts");
		// On failure the user sees an error text and the caller gets false.
		await SetErrorText("Cannot show dialog. The application window is not properly initialized. Please try restarting the application.");
		return false;
	}

	/// <summary>
	/// UpdatesEnabled stays false for the whole sequence and is set back to true only after every
	/// step has run.
	/// </summary>
	public async Task InitializeWorkspace()
	{
		UpdatesEnabled = false;

		_logger.LogInformation("Starting workspace initialization...");

		// Initialize XamlRoot with multiple retries and delays
		// Allow the app to close if we can't initialize XamlRoot
		if (!await EnsureXamlRoot())
		{
			// Without a XamlRoot the app shows one last dialog and ends with exit code 1.
			await _navigator.ShowMessageDialogAsync<string>(
				this,
				content: "Failed to initialize application window. The application will close.",
				title: "Initialization Error",
				buttons: [new DialogAction("Close")]
			);

			// Ensure app exits cleanly
			Environment.Exit(1);
		}

		// ApplyTheme runs first so that the user color overrides applied next replace the theme
		// defaults, not the other way round.
		await ApplyTheme(_settingsService.GetSetting<string>("Theme"));
		await UpdateColors(_settingsService.GetUserSettings(), new UserSettings());

		await CheckVersion();

		// The result of refreshing the stored credentials becomes the IsAuthenticated state.
		var isAuthenticated = await _auth.RefreshAsync();
		await State.SetAsync(IsAuthenticated, isAuthenticated);
		_logger.LogInformation($"User authentication status: {isAuthenticated}");

		await LoadFileTree(true);
		await RestoreSelectedFiles();
		await UpdateSelectedTokens();
		await HandlePreviousCrash();
		// Back, Next and Save start disabled; only Send is enabled.
		await EnableBackButton(false);
		await EnableNextButton(false);
		await EnableSaveButton(false);
		await EnableSendButton(true);

		UpdatesEnabled = true;
	}

	/// <summary>
	/// Does nothing unless the LastExitWasError flag is set and exception details were stored. An
	/// empty detail string returns early and leaves the flag set.
	/// </summary>
	private async Task HandlePreviousCrash()
	{
		if (!_settingsService.GetSetting<bool>("LastExitWasError"))
		{
			return;
		}

		var exceptionDetails = _settingsService.GetSetting<string>("LastUnhandledException");
		var loggingErrors = _settingsService.GetSetting<bool>("LoggingErrors");
		if (string.IsNullOrEmpty(exceptionDetails))
		{
			return;
		}

		try
		{
			// The warning dialog appears only when error logging is off.
			if (!loggingErrors)
			{
				await _navigator.ShowMessageDialogAsync<string>(
					this,
					content: "Last run resulted in an error. It is recommended to enable logging in Settings | Options.",
					title: "Warning",
					buttons: [new DialogAction("Ok")]
				);
			}

			// Deserialize the stored error log data
			var errorLogData = JsonSerializer.Deserialize<ErrorLogData>(exceptionDetails);
			// If deserialization yields null, nothing is logged and the flag stays set.
			if (errorLogData != null)
			{
				// Log locally
				_logger.LogError(
					$"Previous error: {errorLogData.error_type}\n{errorLogData.error_message}\n{errorLogData.stack_trace}",
					"Previous unhandled application exception");

				// Log to Telemetry if enabled
				var logErrorSuccess = loggingErrors && await _errorLogService.LogError(errorLogData, "Previous unhandled application exception");

				// The flag is cleared when the telemetry send succeeds or when logging is off. If
				// logging is on and the send fails, the flag stays set and the report is tried
				// again on the next start.
				if (logErrorSuccess)
				{
					_settingsService.SetSetting("LastExitWasError", false);
				}
				else if (!loggingErrors)
				{
					// If logging is disabled, still reset the flag
					_settingsService.SetSetting("LastExitWasError", false);
				}
			}
		}
		catch (Exception ex)
		{
			// Bad JSON or a failing dialog or send ends here, and the flag is left as it was.
			_logger.LogError(ex, "Failed to process previous error log");
		}
	}

	/// <summary>
	/// Ignores senders that are not a MonacoEditor. Each editor gets the model's dispatcher and a
	/// save handler that calls OnSave, and the diff editors are attached only when they are passed
	/// in.
	/// </summary>
	public async void OnWorkspaceWebViewLoaded(object sender, EventArgs e, MonacoDiffEditor? diffEditor, MonacoManualDiffEditor? manualDiffEditor)
	{
		if (sender is not MonacoEditor workspaceEditor)
		{
			return;
		}

		_workspaceWebView = workspaceEditor;
		_workspaceWebView.UIThreadDispatcher = _dispatcher;
		_workspaceWebView.MonacoEditorSaved += async (s, e) => await OnSave();
		// The workspace editor starts read-only.
		_workspaceWebView.SetEditorReadOnly(true);

		if (diffEditor != null)
		{
			_diffWebView = diffEditor;
			_diffWebView.UIThreadDispatcher = _dispatcher;
			_diffWebView.MonacoEditorSaved += async (s, e) => await OnSave();
		}

		if (manualDiffEditor != null)
		{
			_manualDiffWebView = manualDiffEditor;
			_manualDiffWebView.UIThreadDispatcher = _dispatcher;
			_manualDiffWebView.MonacoEditorSaved += async (s, e) => await OnSave();
		}

		// An empty LocalRootPath is treated as first use, and the first-use messages are shown
		// before the editor is displayed.
		if (string.IsNullOrEmpty(_settingsService.GetSetting<string>("LocalRootPath")))
		{
			ShowFirstUseMsgs();
		}

		await DisplayEditor();
	}

	public void OnDiffWebViewLoaded(object sender, EventArgs e)
	{
	}

	public void OnManualDiffWebViewLoaded(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Stops without showing the log if RetainUnsavedChanges returns true. Otherwise it reads the
	/// log path from the given setting key, reports a missing path or file as error text, and then
	/// shows the file as plain text scrolled to the end.
	/// </summary>
	private async Task ShowLog(string settingKey, string logType)
	{
		if (await RetainUnsavedChanges())
		{
			return; // User chose to remain on the current view
		}

		var logPath = _settingsService.GetSetting<string>(settingKey);
		if (string.IsNullOrEmpty(logPath))
		{
			await SetErrorText($"{logType} history log path is not set in settings.");
			return;
		}

		if (!logPath.ApplicationDataFileExists())
		{
			await SetErrorText($"{logType} history log file does not exist yet.");
			return;
		}

		var log = await logPath.ReadFile();
		await SetWorkspacePlainText(log, true);
		await ScrollToBottom();
	}

	private async Task HandleLogRequest()
	{
		// Only the input log resets the recent-log index before it is shown.
		ResetRecentLogIndex();
		await ShowLog("InputHistoryPath", "Input");
	}

	private async Task HandleLogOutput()
	{
		await ShowLog("OutputHistoryPath", "Output");
	}

	private async Task HandleLogStats()
	{
		await ShowLog("StatHistoryPath", "Stat");
	}

	public FrameworkElement Content { get; set; }

	/// <summary>
	/// Null or empty details are skipped. Each accepted detail is kept for GetErrorDetails and
	/// logged at once.
	/// </summary>
	private void AddErrorDetail(string detail)
	{
		if (!string.IsNullOrEmpty(detail))
		{
			_errorDetails.Add(detail);
			_logger.LogError(detail);
		}
	}

	private void ClearErrorDetails()
	{
		_errorDetails.Clear();
	}

	/// <summary>
	/// Joins details with a blank line between them, so ["a", "b"] gives "a\n\nb"; with no details
	/// it returns an empty string.
	/// </summary>
	private string GetErrorDetails()
	{
		return _errorDetails.Count == 0 ? string.Empty : string.Join("\n\n", _errorDetails);
	}

	private readonly List<string> _errorDetails = new();

	private string _NextStepTip = "";
	/// <summary>
	/// ShowNextStep is notified as well, so bindings re-read it whenever the tip changes.
	/// </summary>
	public string NextStepTip
	{
		get => _NextStepTip;
		set
		{
			_NextStepTip = value;
			OnPropertyChanged(nameof(NextStepTip));
			OnPropertyChanged(nameof(ShowNextStep));
		}
	}

	public FileSystemService FileSystemService => _fileSystemService;

	public bool IsInternalMenuVisible => false;

	private string _filter = string.Empty;

	private ObservableCollection<FileSystemItem> _filteredDirectoryStructure = new();
	private string currentSelectedFileName = string.Empty;

	public string CurrentSelectedFileName
	{
		get => currentSelectedFileName;
		// Unlike NextStepTip, this setter raises no PropertyChanged.
		set => currentSelectedFileName = value;
	}

	/// <summary>
	/// Read from settings on every access, so it follows later changes to LocalRootPath.
	/// </summary>
	public string RootPath => _settingsService.GetSetting<string>("LocalRootPath");

	/// <summary>
	/// Set in the constructor to IconSize / 16, so an icon size of 24 gives a scale of 1.5.
	/// </summary>
	private double _commandBarScale = 1.0f;
	public IState<bool> IsDirty => State<bool>.Value(this, () => false);
	public IState<IList<FileItem>> SelectedFiles => State<IList<FileItem>>.Value(this, () => new List<FileItem>());

	/// <summary>
	/// The spread builds a new list from the configured models on every access.
	/// </summary>
	public IList<LLMModel> LLMModels => [.. TeldeLiaConfig.LLMs];

	public LLMModel SelectedLLMModel
	{
		// Falls back to the first configured model, so TeldeLiaConfig.LLMs must not be empty.
		get => _selectedLLMModel ?? TeldeLiaConfig.LLMs[0];
		// The setter persists the choice and starts CheckApiKey and UpdateSelectedTokens without
		// awaiting them, so they may finish after the change notification.
		set
		{
			_selectedLLMModel = value;
			_settingsService.SetSelectedLLMModel(value);
			_ = CheckApiKey(value);
			_ = UpdateSelectedTokens();

			// Notify UI about the change
			OnPropertyChanged(nameof(SelectedLLMModel));
		}
	}

	private string llmAssistantMessages = string.Empty;
	public string LLMAssistantMessages
	{
		get => llmAssistantMessages;
		set => llmAssistantMessages = value;
	}
	private List<string> _recentProjects = [];
	private ObservableCollection<FileSystemItem> _directoryStructure = new();
	private GridLength requestEditHeight = new(1, GridUnitType.Star); // project + request
	private GridLength workspaceEditHeight = new(1, GridUnitType.Star); // output + changeset
	private GridLength treeColumnWidth = new(1, GridUnitType.Star); // project
	/// <summary>
	/// Pairs a date-time string with a log file name.
	/// </summary>
	private List<(string DateTimeString, string File)> _recentLogs = [];
	private ObservableCollection<SymbolItem> _symbolItems = [];

	private readonly ObservableCollection<FileSystemItem> _tempFileSystemItems = new();

	public string Username { get; set; }

	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Runs the setup in order: store services, subscribe to events, create the timer, pick the
	/// model, load layouts, display the editor and start the file watcher.
	/// </summary>
	public MainModel(
		ISettingsService settingsService,
		SuggestService suggestService,
		LLMService llmService,
		IDispatcher dispatcher,
		INavigator navigator,
		IAuthenticationService auth,
		ITokenCache tokenCache,
		TeldeLiaAuthService teldeLiaAuthService,
		IUsersEndpoint usersService,
		ILogger<MainModel> logger,
		IPreparationService preparationService,
		LLMStatsService llmStatsService,
		ErrorLogService errorLogService,
		DiffService diffService,
		IndexService indexService,
		SearchService searchService,
		FileTreeService fileTreeService,
		ReportService reportService,
		SelectionService selectionService,
		FileSystemService fileSystemService,
		RunService runService)
	{
		_settingsService = settingsService;
		_suggestService = suggestService;
		_llmService = llmService;
		_dispatcher = dispatcher;
		_navigator = navigator;
		_auth = auth;
		_tokenCache = tokenCache;
		_teldeLiaAuthService = teldeLiaAuthService;
		_usersService = usersService;
		_errorLogService = errorLogService;
		_llmStatsService = llmStatsService;
		_logger = logger;
		_preparationService = preparationService;
		_diffService = diffService;
		_indexService = indexService;
		_searchService = searchService;
		_fileTreeService = fileTreeService;
		_reportService = reportService;
		_selectionService = selectionService;
		_fileSystemService = fileSystemService;
		_runService = runService;

		// The first tip depends on whether the file system service reports regular files: with
		// files it suggests selecting or suggesting them, without files it suggests creating an
		// app.
		NextStepTip = _fileSystemService.HasRegularFiles()
			? "Enter a task in Request box. Then check the checkbox next to relevant files and click SEND or click SUGGEST to suggest relevant files."
			: "Enter a task in Request box to create an app and click SEND.";

		// Every tree change replaces FilteredDirectoryStructure with a new collection instead of
		// editing the old one.
		_fileTreeService.DirectoryStructureChanged += (sender, items) =>
		{
			FilteredDirectoryStructure = new ObservableCollection<FileSystemItem>(items);
		};
		_selectionService.SelectedFilesChanged += async files => await SelectedFiles.UpdateAsync(_ => files);

		// System.Timers.Timer raises Elapsed on a thread-pool thread, so each tick computes the
		// elapsed time and posts the display update through the dispatcher.
		_elapsedTimer = new System.Timers.Timer(1000);
		_elapsedTimer.Elapsed += async (s, e) =>
		{
			var elapsed = DateTime.Now - _llmStartTime;
			await _dispatcher.ExecuteAsync(new Action(async () => await UpdateElapsedTime(elapsed)));
		};

		// Going through the property setter means the constructor already persists the model,
		// checks its API key and updates the selected tokens.
		SelectedLLMModel = _settingsService.GetSelectedLLMModel() ?? TeldeLiaConfig.LLMs[0];
		_commandBarScale = _settingsService.GetSetting<int>("IconSize") / 16d;

		LoadRecentProjects();

		_teldeLiaAuthService.LoggedIn += async (sender, e) => await LoggedIn();
		_teldeLiaAuthService.LoggedOut += async (sender, e) => await LoggedOut();

		// The Lucene directory is created only when a root path is configured.
		var rootPath = _settingsService.GetSetting<string>("LocalRootPath");
		if (!string.IsNullOrEmpty(rootPath))
		{
			_indexService.InitializeLuceneDirectory(rootPath);
		}

		LoadTreeLayout();
		LoadRequestLayout();
		// Wait blocks the constructor until DisplayEditor finishes.
		DisplayEditor().Wait();
		InitializeFileSystemWatcher();

		// Start order: record the start time used by the timer, start ticking, show zero, reset
		// the stats accumulator, then show step 0.
		_llmService.LLMProcessingStarted += async (s, e) =>
		{
			_llmStartTime = DateTime.Now;
			_elapsedTimer.Start();
			await UpdateElapsedTime(TimeSpan.Zero);
			_llmStatsService.ResetAccumulator();
			await UpdateStep(0);
		};

		// Stops the timer and posts the step from the stats service's CurrentStep to the UI
		// thread.
		_llmService.LLMProcessingCompleted += async (s, e) =>
		{
			_elapsedTimer.Stop();
			await _dispatcher.ExecuteAsync(new Action(async () => await UpdateStep(_llmStatsService.CurrentStep)));
		};

		_llmService.OnClearWorkspace += async () => await ClearWorkspace();
		_llmStatsService.OnUpdateStep += async step => await UpdateStep(step);
		_runService.OnSetErrorText += async (errorText, ex) => await SetErrorText(errorText, ex);
		_runService.OnSetRequestText += async reqText => await SetRequest(reqText);

		// AsTask turns each method's ValueTask into the Task that AsyncRelayCommand expects.
		EnableNextButtonCommand = new AsyncRelayCommand<bool>(isEnabled => EnableNextButton(isEnabled).AsTask());
		SaveButtonEnabledCommand = new AsyncRelayCommand<bool>(isEnabled => EnableSaveButton(isEnabled).AsTask());
		UpdateBuildButtonCommand = new AsyncRelayCommand<bool>(isEnabled => UpdateBuildButton(isEnabled).AsTask());

		// Shows step 0 without awaiting, because a constructor cannot await.
		_ = UpdateStep(0);
	}
}
