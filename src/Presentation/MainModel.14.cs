namespace TeldeLia.Presentation;

[Bindable]
public partial record MainModel(ISettingsService settingsService, SuggestService suggestService, LLMService llmService, IDispatcher dispatcher, INavigator navigator, IAuthenticationService auth, ITokenCache tokenCache, TeldeLiaAuthService teldeLiaAuthService, IUsersEndpoint usersService, ILogger<MainModel> logger, IPreparationService preparationService, LLMStatsService llmStatsService, ErrorLogService errorLogService, DiffService diffService, IndexService indexService, SearchService searchService, FileTreeService fileTreeService, ReportService reportService, SelectionService selectionService, FileSystemService fileSystemService, RunService runService)
{
    #region Private Properties

    /// <summary>
    /// Holds the platform line break, so built text uses the OS convention ("\r\n" on Windows, "\n"
    /// elsewhere).
    /// </summary>
    private readonly string _newLine = Environment.NewLine;
    private bool _isRestarting;
    private WorkspaceSettings? _currentWorkspaceSettings;

    #endregion

    #region Public Properties

    #region Services

    /// <summary>
    /// Exposed as public properties so views can bind straight to the shared selection, file tree
    /// and file system services.
    /// </summary>
    public SelectionService SelectionService { get; } = selectionService;
    public FileTreeService FileTreeService { get; } = fileTreeService;
    public FileSystemService FileSystemService { get; } = fileSystemService;

    #endregion

    #region Bindable Properties

    #region Visibility Properties

    /// <summary>
    /// Each [ReactiveProperty] field creates a public bindable property named without the
    /// underscore. Code here sets that property, as the banner methods do, so the UI is notified of
    /// the change.
    /// </summary>
    [ReactiveProperty]
    private bool _isAuthenticated = false;

    [ReactiveProperty]
    private bool _isDiffDirty = false;

    [ReactiveProperty]
    private bool _isManualDiffDirty = false;

    #region Button Visibility Properties

    /// <summary>
    /// All button flags start false, so every button stays disabled or hidden until some code turns
    /// it on.
    /// </summary>
    [ReactiveProperty]
    private bool _isSendButtonEnabled = false;

    [ReactiveProperty]
    private bool _isBackButtonEnabled = false;

    [ReactiveProperty]
    private bool _isNextButtonEnabled = false;

    [ReactiveProperty]
    private bool _isSaveButtonEnabled = false;

    [ReactiveProperty]
    private bool _isBuildButtonEnabled = false;

    [ReactiveProperty]
    private bool _isBuildButtonVisible = false;

    #endregion

    #region Color Properties

    /// <summary>
    /// The colour fields start null, so they have no value until something assigns them.
    /// </summary>
    [ReactiveProperty]
    private string? _menuBarBackgroundColor;

    [ReactiveProperty]
    private string? _menuBarForegroundColor;

    [ReactiveProperty]
    private string? _buttonBarBackgroundColor;

    [ReactiveProperty]
    private string? _buttonBarForegroundColor;

    [ReactiveProperty]
    private string? _statusBarBackgroundColor;

    [ReactiveProperty]
    private string? _statusBarForegroundColor;

    [ReactiveProperty]
    private string? _mainWindowBackgroundColor;

    [ReactiveProperty]
    private string? _mainWindowForegroundColor;

    [ReactiveProperty]
    private string? _fileTreeBackgroundColor;

    [ReactiveProperty]
    private string? _fileTreeForegroundColor;

    [ReactiveProperty]
    private string? _buttonIconColor;

    #endregion

    #endregion

    #region UI Control Properties

    [ReactiveProperty]
    private string? _quickStartMessage;

    [ReactiveProperty]
    private bool _showFileSaved = false;

    [ReactiveProperty]
    private bool _isProgressActive = false;

    /// <summary>
    /// The banner is shown and hidden only through this flag. The three banner methods set it to
    /// true and later back to false.
    /// </summary>
    [ReactiveProperty]
    private bool _showMessageBar;

    [ReactiveProperty]
    private string _messageBarTitle = string.Empty;

    [ReactiveProperty]
    private string _messageBarMessage = string.Empty;

    [ReactiveProperty]
    private InfoBarSeverity _messageBarSeverity = InfoBarSeverity.Informational;

    #endregion

    #region Status Bar Properties

    [ReactiveProperty]
    private string? _elapsedTimeLabel;

    [ReactiveProperty]
    private string? _tokenCountLabel;

    [ReactiveProperty]
    private string? _messageLabel;

    [ReactiveProperty]
    private string? _changesLabel;

    [ReactiveProperty]
    private string? _statusLabel;

    [ReactiveProperty]
    private string? _stepLabel;

    [ReactiveProperty]
    private string? _workspaceLabel;

    [ReactiveProperty]
    private string? _fileNameLabel;

    #endregion

    #region Diff Properties

    [ReactiveProperty]
    private string? _backgroundColor;

    [ReactiveProperty]
    private string? _unchangedCodeColor;

    [ReactiveProperty]
    private string? _insertedCodeColor;

    [ReactiveProperty]
    private string? _removedCodeColor;

    [ReactiveProperty]
    private bool _isDirty;

    #endregion

    #region Selection Properties

    /// <summary>
    /// Stays null until a selection is assigned, so readers must handle null as well as an empty
    /// list.
    /// </summary>
    [ReactiveProperty]
    private IList<FileItem>? _selectedFiles;

    #endregion

    #endregion

    #endregion

    #region Public Commands

    /// <summary>
    /// Shows a red error banner with the exception's message and also writes the exception to the
    /// error log. The title, text and severity are all set before the banner is shown, so it never
    /// appears with the previous banner's content.
    /// </summary>
    private void ShowErrorMessage(string title, Exception exception)
    {
        MessageBarTitle = title;
        MessageBarMessage = exception.Message;
        MessageBarSeverity = InfoBarSeverity.Error;
        ShowMessageBar = true;
        errorLogService.LogError(exception);
        // The banner closes itself 4000 ms (four seconds) after it was shown. Nothing waits for
        // this: the method returns at once and the delay runs on its own.
        Task.Delay(4000).ContinueWith(_ => { ShowMessageBar = false; });
    }
    /// <summary>
    /// Same banner flow as the error case, but with Informational severity and nothing logged.
    /// </summary>
    private void ShowInformationMessage(string title, string message)
    {
        MessageBarTitle = title;
        MessageBarMessage = message;
        MessageBarSeverity = InfoBarSeverity.Informational;
        ShowMessageBar = true;
        Task.Delay(4000).ContinueWith(_ => { ShowMessageBar = false; });
    }
    /// <summary>
    /// Same banner flow again, with Success severity and nothing logged.
    /// </summary>
    private void ShowSuccessMessage(string title, string message)
    {
        MessageBarTitle = title;
        MessageBarMessage = message;
        MessageBarSeverity = InfoBarSeverity.Success;
        ShowMessageBar = true;
        Task.Delay(4000).ContinueWith(_ => { ShowMessageBar = false; });
    }

    #endregion
}
