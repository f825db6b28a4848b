/*
 * Holds the reactive states that the main view binds to: enable and visibility flags for the
 * buttons, color strings for the bars, window and file tree, fields for the message banner,
 * status-bar labels, and diff highlight colors. Each property calls State<T>.Value with this
 * record as owner and a factory that gives the starting value. Bool states start false, and most
 * string states start null. Only the banner title and message start empty, and the banner severity
 * starts Informational.
 */
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

public partial record MainModel
{
    #region Private Properties

    /// <summary>
    /// Captures the platform line separator once, so text built in this model breaks lines the same
    /// way the host does.
    /// </summary>
    private readonly string _newLine = Environment.NewLine;
    /// <summary>
    /// A plain field rather than a state, so changing it sends no notification to the view; it
    /// starts false.
    /// </summary>
    private bool _isRestarting;

    #endregion

    #region Public Properties

    #region Bindable Properties

    #region Visibility Properties

    /// <summary>
    /// Each state is cached per model and property, so every read returns the same state and a
    /// SetAsync on it reaches the bindable that wraps it.
    /// </summary>
    #region Button Visibility Properties

    public IState<bool> IsSendButtonEnabled => State<bool>.Value(this, () => default);

    public IState<bool> IsBackButtonEnabled => State<bool>.Value(this, () => default);

    public IState<bool> IsNextButtonEnabled => State<bool>.Value(this, () => default);

    public IState<bool> IsSaveButtonEnabled => State<bool>.Value(this, () => default);

    public IState<bool> IsBuildButtonEnabled => State<bool>.Value(this, () => default);

    /// <summary>
    /// Visibility is kept apart from IsBuildButtonEnabled, so the build button can be shown yet
    /// disabled; both start false, so it begins hidden.
    /// </summary>
    public IState<bool> IsBuildButtonVisible => State<bool>.Value(this, () => default);

    #endregion

    #region Color Properties

    /// <summary>
    /// The default for string is null, so every color state stays null until a color is written to
    /// it.
    /// </summary>
    public IState<string> MenuBarBackgroundColor => State<string>.Value(this, () => default);

    public IState<string> MenuBarForegroundColor => State<string>.Value(this, () => default);

    public IState<string> ButtonBarBackgroundColor => State<string>.Value(this, () => default);

    public IState<string> ButtonBarForegroundColor => State<string>.Value(this, () => default);

    public IState<string> StatusBarBackgroundColor => State<string>.Value(this, () => default);

    public IState<string> StatusBarForegroundColor => State<string>.Value(this, () => default);

    public IState<string> MainWindowBackgroundColor => State<string>.Value(this, () => default);

    public IState<string> MainWindowForegroundColor => State<string>.Value(this, () => default);

    public IState<string> FileTreeBackgroundColor => State<string>.Value(this, () => default);

    public IState<string> FileTreeForegroundColor => State<string>.Value(this, () => default);

    public IState<string> ButtonIconColor => State<string>.Value(this, () => default);

    #endregion

    #endregion

    #region UI Control Properties

    /// <summary>
    /// Starts null like the other plain string states, so the view gets no text until a message is
    /// set.
    /// </summary>
    public IState<string> QuickStartMessage => State<string>.Value(this, () => default);

    public IState<bool> ShowFileSaved => State<bool>.Value(this, () => default);

    public IState<bool> IsProgressActive => State<bool>.Value(this, () => default);

    /// <summary>
    /// The banner is shown and hidden only through this flag.
    /// </summary>
    public IState<bool> ShowMessageBar => State<bool>.Value(this, () => default);

    /// <summary>
    /// Title and message start as empty strings, so a banner shown before they are set displays no
    /// text rather than null.
    /// </summary>
    public IState<string> MessageBarTitle => State<string>.Value(this, () => string.Empty);

    public IState<string> MessageBarMessage => State<string>.Value(this, () => string.Empty);

    /// <summary>
    /// Starting at Informational means a banner shown before any severity is set uses the
    /// informational style.
    /// </summary>
    public IState<InfoBarSeverity> MessageBarSeverity => State<InfoBarSeverity>.Value(this, () => InfoBarSeverity.Informational);

    #endregion

    #region Status Bar Properties

    /// <summary>
    /// All status-bar labels start null and are shown only after a value is written.
    /// </summary>
    public IState<string> ElapsedTimeLabel => State<string>.Value(this, () => default);

    public IState<string> TokenCountLabel => State<string>.Value(this, () => default);

    public IState<string> MessageLabel => State<string>.Value(this, () => default);

    public IState<string> ChangesLabel => State<string>.Value(this, () => default);

    public IState<string> StatusLabel => State<string>.Value(this, () => default);

    public IState<string> StepLabel => State<string>.Value(this, () => default);

    public IState<string> WorkspaceLabel => State<string>.Value(this, () => default);

    public IState<string> FileNameLabel => State<string>.Value(this, () => default);

    #endregion

    #region Diff Properties

    /// <summary>
    /// The diff colors start null, so the diff view has no colors until each one is set.
    /// </summary>
    public IState<string> BackgroundColor => State<string>.Value(this, () => default);

    public IState<string> UnchangedCodeColor => State<string>.Value(this, () => default);

    public IState<string> InsertedCodeColor => State<string>.Value(this, () => default);

    public IState<string> RemovedCodeColor => State<string>.Value(this, () => default);

    #endregion

    #endregion

    #endregion
}
