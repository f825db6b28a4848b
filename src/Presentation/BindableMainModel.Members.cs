namespace TeldeLia.Presentation
{
    #pragma warning disable // Disable all warnings

    /// <summary>
    /// A bindable implementation of <see cref="MainModel"/>
    /// </summary>
    public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        /// <summary>
        /// Relays each model change notification under the same property name, so a view bound to a
        /// pass-through property such as Filter refreshes only if the model raises the exact name
        /// this class exposes.
        /// </summary>
        private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Renaming a member on either side silently breaks that update, because the name
            // string is passed on unchanged.
            this.RaisePropertyChanged(args.PropertyName);
        }

        /// <summary>
        /// Gets the model
        /// </summary>
        public MainModel Model { get; private set; }

        // The bindables the constructor wraps around the model's states.
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isAuthenticated;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isDiffDirty;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isManualDiffDirty;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSendButtonEnabled;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBackButtonEnabled;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isNextButtonEnabled;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSaveButtonEnabled;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBuildButtonEnabled;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBuildButtonVisible;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _menuBarBackgroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _menuBarForegroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _buttonBarBackgroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _buttonBarForegroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _statusBarBackgroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _statusBarForegroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _mainWindowBackgroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _mainWindowForegroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _fileTreeBackgroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _fileTreeForegroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _buttonIconColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _quickStartMessage;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showFileSaved;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isProgressActive;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showMessageBar;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _messageBarTitle;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _messageBarMessage;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Controls.InfoBarSeverity> _messageBarSeverity;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _elapsedTimeLabel;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _tokenCountLabel;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _messageLabel;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _changesLabel;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _statusLabel;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _stepLabel;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _workspaceLabel;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _fileNameLabel;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _backgroundColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _unchangedCodeColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _insertedCodeColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _removedCodeColor;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isDirty;
        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IList<TeldeLia.Models.FileItem>> _selectedFiles;

        /// <summary>
        /// Gets command 'HandleLogout'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleLogout { get; private set; }

        /// <summary>
        /// Gets command 'HandleLogin'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleLogin { get; private set; }

        /// <summary>
        /// Gets or sets property 'IsAuthenticated'
        /// </summary>
        public bool IsAuthenticated
        {
            // The value comes from this class's own bindable field, not from Model, so writing it
            // never reaches Model through this setter.
            get { return _isAuthenticated.GetValue(); }
            // Setting the value here updates the local bindable state that the view observes.
            set { _isAuthenticated.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'HandleLicenseCommand'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleLicenseCommand { get; private set; }

        /// <summary>
        /// Gets command 'HandleAbout'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleAbout { get; private set; }

        /// <summary>
        /// Gets command 'HandleSupportSnapshot'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSupportSnapshot { get; private set; }

        /// <summary>
        /// Gets command 'HandleBuild'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleBuild { get; private set; }

        /// <summary>
        /// Gets command 'HandleCompile'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleCompile { get; private set; }

        /// <summary>
        /// Gets command 'InstallDependenciesCommand'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand InstallDependenciesCommand { get; private set; }

        /// <summary>
        /// Gets or sets property 'IsDiffDirty'
        /// </summary>
        public bool IsDiffDirty
        {
            // The bound editor depends on this flag being kept in step with the diff editor's
            // content-changed handler.
            get { return _isDiffDirty.GetValue(); }
            set { _isDiffDirty.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'IsManualDiffDirty'
        /// </summary>
        public bool IsManualDiffDirty
        {
            // Kept separate from IsDiffDirty so that the manual diff and the generated diff track
            // unsaved edits independently.
            get { return _isManualDiffDirty.GetValue(); }
            set { _isManualDiffDirty.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'OnDiffWebViewContentChanged'
        /// </summary>
        public void OnDiffWebViewContentChanged(object sender, global::System.EventArgs e) => Model.OnDiffWebViewContentChanged(sender, e); 

        /// <summary>
        /// Gets command 'OnManualDiffWebViewContentChanged'
        /// </summary>
        public void OnManualDiffWebViewContentChanged(object sender, global::System.EventArgs e) => Model.OnManualDiffWebViewContentChanged(sender, e); 

        /// <summary>
        /// Gets command 'UpdateStatusBar'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateStatusBar { get; private set; }

        /// <summary>
        /// Gets command 'CompareFiles'
        /// </summary>
        public global::System.Threading.Tasks.Task CompareFiles(TeldeLia.Models.FileSystemItem file1, TeldeLia.Models.FileSystemItem file2) => Model.CompareFiles(file1, file2);

        /// <summary>
        /// Gets command 'HandleNew'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleNew { get; private set; }

        /// <summary>
        /// Gets command 'HandleIgnoreItem'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleIgnoreItem { get; private set; }

        /// <summary>
        /// Gets command 'HandleIgnoreAllItem'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleIgnoreAllItem { get; private set; }

        /// <summary>
        /// Gets command 'HandleBrowse'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleBrowse { get; private set; }

        /// <summary>
        /// Gets command 'HandleCreateNewProject'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleCreateNewProject { get; private set; }

        /// <summary>
        /// Gets command 'HandleListFilteredFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleListFilteredFiles { get; private set; }

        /// <summary>
        /// Gets command 'HandleListFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleListFiles { get; private set; }

        /// <summary>
        /// Gets property 'SelectionService'
        /// </summary>
        public TeldeLia.Services.SelectionService SelectionService => Model.SelectionService;
    
        /// <summary>
        /// Gets command 'HandleFileViewClick'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleFileViewClick { get; private set; }

        /// <summary>
        /// Gets command 'HandleFileCheckboxToggle'
        /// </summary>
        public global::System.Threading.Tasks.Task HandleFileCheckboxToggle(TeldeLia.Models.FileSystemItem item, bool? isChecked) => Model.HandleFileCheckboxToggle(item, isChecked);

        /// <summary>
        /// Gets command 'RemoveSelectedFile'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand RemoveSelectedFile { get; private set; }

        /// <summary>
        /// Gets command 'UpdateSelectedFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateSelectedFiles { get; private set; }

        /// <summary>
        /// Gets command 'HandleClearSelections'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleClearSelections { get; private set; }

        /// <summary>
        /// Gets command 'GetSelectedFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand GetSelectedFiles { get; private set; }

        /// <summary>
        /// Gets property 'HasAnySnapshot'
        /// </summary>
        public bool HasAnySnapshot => Model.HasAnySnapshot;

        /// <summary>
        /// Gets property 'FileTreeService'
        /// </summary>
        public TeldeLia.Services.FileTreeService FileTreeService => Model.FileTreeService;

        /// <summary>
        /// Gets or sets property 'FilteredDirectoryStructure'
        /// </summary>
        public global::System.Collections.ObjectModel.ObservableCollection<TeldeLia.Models.FileSystemItem> FilteredDirectoryStructure
        {
            // The getter and setter pass straight through to Model, so the view refreshes only
            // when Model raises a change for this name.
            get { return Model.FilteredDirectoryStructure; }
            // Replacing the whole collection bypasses the collection's own change events, so the
            // view sees the new list only through the relayed property notification.
            set { Model.FilteredDirectoryStructure = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'SearchInsideFiles'
        /// </summary>
        public bool SearchInsideFiles
        {
            // Written straight to Model. Any filtering side effect depends entirely on how Model
            // reacts to this property.
            get { return Model.SearchInsideFiles; }
            set { Model.SearchInsideFiles = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'Filter'
        /// </summary>
        public string Filter
        {
            // Same pass-through rule as the other Model-backed properties: the setter has no local
            // state, and a null value reaches Model as it is.
            get { return Model.Filter; }
            set { Model.Filter = value; }
        }
    
        /// <summary>
        /// Gets command 'FilterFiles'
        /// </summary>
        public global::System.Threading.Tasks.Task FilterFiles(string filter, bool searchInsideFiles, global::System.Threading.CancellationToken cancellationToken) => Model.FilterFiles(filter, searchInsideFiles, cancellationToken);
        /// <summary>
        /// Gets command 'ConfirmCloseTips'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand ConfirmCloseTips { get; private set; }

        /// <summary>
        /// Gets or sets property 'IsSendButtonEnabled'
        /// </summary>
        public bool IsSendButtonEnabled
        {
            // Held locally, so the EnableSendButton command and direct assignment both change what
            // the Send button shows.
            get { return _isSendButtonEnabled.GetValue(); }
            set { _isSendButtonEnabled.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'EnableSendButton'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand EnableSendButton { get; private set; }

        /// <summary>
        /// Gets or sets property 'IsBackButtonEnabled'
        /// </summary>
        public bool IsBackButtonEnabled
        {
            // Kept next to IsNextButtonEnabled; the pair reflects the Back and Next
            // change-navigation state that the matching commands update.
            get { return _isBackButtonEnabled.GetValue(); }
            set { _isBackButtonEnabled.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'EnableBackButton'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand EnableBackButton { get; private set; }

        /// <summary>
        /// Gets or sets property 'IsNextButtonEnabled'
        /// </summary>
        public bool IsNextButtonEnabled
        {
            // Local bindable state set by the EnableNextButton command or by assignment.
            get { return _isNextButtonEnabled.GetValue(); }
            set { _isNextButtonEnabled.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'EnableNextButton'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand EnableNextButton { get; private set; }

        /// <summary>
        /// Gets or sets property 'IsSaveButtonEnabled'
        /// </summary>
        public bool IsSaveButtonEnabled
        {
            // Local bindable state; the view reads it to enable or disable saving.
            get { return _isSaveButtonEnabled.GetValue(); }
            set { _isSaveButtonEnabled.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'EnableSaveButton'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand EnableSaveButton { get; private set; }

        /// <summary>
        /// Gets or sets property 'IsBuildButtonEnabled'
        /// </summary>
        public bool IsBuildButtonEnabled
        {
            // Enabled and visible are separate flags, so the Build button can be shown but
            // disabled.
            get { return _isBuildButtonEnabled.GetValue(); }
            set { _isBuildButtonEnabled.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'IsBuildButtonVisible'
        /// </summary>
        public bool IsBuildButtonVisible
        {
            // Visibility is set independently of IsBuildButtonEnabled; the UpdateBuildButton
            // command is the shared entry point for both.
            get { return _isBuildButtonVisible.GetValue(); }
            set { _isBuildButtonVisible.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'UpdateBuildButton'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateBuildButton { get; private set; }

        /// <summary>
        /// Gets property 'EditorTheme'
        /// </summary>
        public string EditorTheme => Model.EditorTheme;

        /// <summary>
        /// Gets property 'EditorFontSize'
        /// </summary>
        public int EditorFontSize => Model.EditorFontSize;

        /// <summary>
        /// Gets property 'EditorTabSpaces'
        /// </summary>
        public int EditorTabSpaces => Model.EditorTabSpaces;

        /// <summary>
        /// Gets property 'DiffEditorTheme'
        /// </summary>
        public string DiffEditorTheme => Model.DiffEditorTheme;

        /// <summary>
        /// Gets property 'DiffEditorLayout'
        /// </summary>
        public string DiffEditorLayout => Model.DiffEditorLayout;

        /// <summary>
        /// Gets property 'RequestEditorTheme'
        /// </summary>
        public string RequestEditorTheme => Model.RequestEditorTheme;

        /// <summary>
        /// Gets or sets property 'MenuBarBackgroundColor'
        /// </summary>
        public string MenuBarBackgroundColor
        {
            // All the colour properties are held as strings in local bindable fields; their format
            // is whatever the view's converters accept.
            get { return _menuBarBackgroundColor.GetValue(); }
            set { _menuBarBackgroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'MenuBarForegroundColor'
        /// </summary>
        public string MenuBarForegroundColor
        {
            // Local bindable colour string, paired with MenuBarBackgroundColor.
            get { return _menuBarForegroundColor.GetValue(); }
            set { _menuBarForegroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'ButtonBarBackgroundColor'
        /// </summary>
        public string ButtonBarBackgroundColor
        {
            // Local bindable colour string for the button bar background.
            get { return _buttonBarBackgroundColor.GetValue(); }
            set { _buttonBarBackgroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'ButtonBarForegroundColor'
        /// </summary>
        public string ButtonBarForegroundColor
        {
            // Local bindable colour string for the button bar foreground.
            get { return _buttonBarForegroundColor.GetValue(); }
            set { _buttonBarForegroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'StatusBarBackgroundColor'
        /// </summary>
        public string StatusBarBackgroundColor
        {
            // Local bindable colour string for the status bar background.
            get { return _statusBarBackgroundColor.GetValue(); }
            set { _statusBarBackgroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'StatusBarForegroundColor'
        /// </summary>
        public string StatusBarForegroundColor
        {
            // Local bindable colour string for the status bar foreground.
            get { return _statusBarForegroundColor.GetValue(); }
            set { _statusBarForegroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'MainWindowBackgroundColor'
        /// </summary>
        public string MainWindowBackgroundColor
        {
            // Local bindable colour string for the main window background.
            get { return _mainWindowBackgroundColor.GetValue(); }
            set { _mainWindowBackgroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'MainWindowForegroundColor'
        /// </summary>
        public string MainWindowForegroundColor
        {
            // Local bindable colour string for the main window foreground.
            get { return _mainWindowForegroundColor.GetValue(); }
            set { _mainWindowForegroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'FileTreeBackgroundColor'
        /// </summary>
        public string FileTreeBackgroundColor
        {
            // Local bindable colour string for the file tree background.
            get { return _fileTreeBackgroundColor.GetValue(); }
            set { _fileTreeBackgroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'FileTreeForegroundColor'
        /// </summary>
        public string FileTreeForegroundColor
        {
            // Local bindable colour string for the file tree foreground.
            get { return _fileTreeForegroundColor.GetValue(); }
            set { _fileTreeForegroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'ButtonIconColor'
        /// </summary>
        public string ButtonIconColor
        {
            // Local bindable colour string applied to button icons.
            get { return _buttonIconColor.GetValue(); }
            set { _buttonIconColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'QuickStartMessage'
        /// </summary>
        public string QuickStartMessage
        {
            // Local bindable text; it changes only through this property's own setter, never
            // through Model.
            get { return _quickStartMessage.GetValue(); }
            set { _quickStartMessage.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'ShowFileSaved'
        /// </summary>
        public bool ShowFileSaved
        {
            // Local flag that drives the file-saved indicator.
            get { return _showFileSaved.GetValue(); }
            set { _showFileSaved.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'IsProgressActive'
        /// </summary>
        public bool IsProgressActive
        {
            // Local flag that drives the progress indicator.
            get { return _isProgressActive.GetValue(); }
            set { _isProgressActive.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'ShowMessageBar'
        /// </summary>
        public bool ShowMessageBar
        {
            // ShowMessageBar, MessageBarTitle, MessageBarMessage and MessageBarSeverity are set
            // separately. Set the title, message and severity before showing the bar, or it may
            // briefly display stale text.
            get { return _showMessageBar.GetValue(); }
            set { _showMessageBar.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'MessageBarTitle'
        /// </summary>
        public string MessageBarTitle
        {
            // Local bindable title for the message bar.
            get { return _messageBarTitle.GetValue(); }
            set { _messageBarTitle.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'MessageBarMessage'
        /// </summary>
        public string MessageBarMessage
        {
            // Local bindable body text for the message bar.
            get { return _messageBarMessage.GetValue(); }
            set { _messageBarMessage.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'MessageBarSeverity'
        /// </summary>
        public global::Microsoft.UI.Xaml.Controls.InfoBarSeverity MessageBarSeverity
        {
            // Uses the WinUI InfoBarSeverity enum directly, so the value binds to an InfoBar
            // without conversion.
            get { return _messageBarSeverity.GetValue(); }
            set { _messageBarSeverity.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'ShowNextStep'
        /// </summary>
        public bool ShowNextStep
        {
            // Pass-through to Model.ShowNextStep. The view updates through the relayed
            // notification.
            get { return Model.ShowNextStep; }
            set { Model.ShowNextStep = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'CommandBarScale'
        /// </summary>
        public double CommandBarScale
        {
            // Pass-through to Model. The scale value is used exactly as Model stores it.
            get { return Model.CommandBarScale; }
            set { Model.CommandBarScale = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'TreeViewColumnWidth'
        /// </summary>
        public global::Microsoft.UI.Xaml.GridLength TreeViewColumnWidth
        {
            // GridLength passes through to Model, so pixel, star and auto sizes all keep the kind
            // they were given.
            get { return Model.TreeViewColumnWidth; }
            set { Model.TreeViewColumnWidth = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'RequestEditHeight'
        /// </summary>
        public global::Microsoft.UI.Xaml.GridLength RequestEditHeight
        {
            // Pass-through GridLength for the request editor row.
            get { return Model.RequestEditHeight; }
            set { Model.RequestEditHeight = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'WorkspaceEditHeight'
        /// </summary>
        public global::Microsoft.UI.Xaml.GridLength WorkspaceEditHeight
        {
            // Pass-through GridLength for the workspace editor row.
            get { return Model.WorkspaceEditHeight; }
            set { Model.WorkspaceEditHeight = value; }
        }
    
        /// <summary>
        /// Gets property 'CommandBarHeight'
        /// </summary>
        public global::Microsoft.UI.Xaml.GridLength CommandBarHeight => Model.CommandBarHeight;

        /// <summary>
        /// Gets property 'ColumnLabelFontSize'
        /// </summary>
        public int ColumnLabelFontSize => Model.ColumnLabelFontSize;

        /// <summary>
        /// Gets command 'LoadTreeLayout'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand LoadTreeLayout { get; private set; }

        /// <summary>
        /// Gets command 'SaveTreeWidth'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SaveTreeWidth { get; private set; }

        /// <summary>
        /// Gets command 'DisplayDiffEditor'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand DisplayDiffEditor { get; private set; }

        /// <summary>
        /// Gets command 'DisplayEditor'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand DisplayEditor { get; private set; }

        /// <summary>
        /// Gets command 'DisplayManualDiffEditor'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand DisplayManualDiffEditor { get; private set; }

        /// <summary>
        /// Gets command 'LoadRequestLayout'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand LoadRequestLayout { get; private set; }

        /// <summary>
        /// Gets command 'SaveRequestHeight'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SaveRequestHeight { get; private set; }

        /// <summary>
        /// Gets command 'HandleException'
        /// </summary>
        public global::System.Threading.Tasks.Task HandleException(string errorMessage, global::System.Exception ex = default) => Model.HandleException(errorMessage, ex);
        /// <summary>
        /// Gets command 'OnLogin'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnLogin { get; private set; }

        /// <summary>
        /// Gets command 'OnLogout'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnLogout { get; private set; }

        /// <summary>
        /// Gets command 'OnRefresh'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnRefresh { get; private set; }

        /// <summary>
        /// Gets command 'OnListFilteredFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnListFilteredFiles { get; private set; }

        /// <summary>
        /// Gets command 'OnSummary'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnSummary { get; private set; }

        /// <summary>
        /// Gets command 'OnShowMissingSummary'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnShowMissingSummary { get; private set; }

        /// <summary>
        /// Gets command 'OnSave'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnSave { get; private set; }

        /// <summary>
        /// Gets command 'OnBrowse'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnBrowse { get; private set; }

        /// <summary>
        /// Gets command 'onCreateNewProject'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand onCreateNewProject { get; private set; }

        /// <summary>
        /// Gets command 'OnVersionSnapshot'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnVersionSnapshot { get; private set; }

        /// <summary>
        /// Gets command 'OnVersionRestore'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnVersionRestore { get; private set; }

        /// <summary>
        /// Gets command 'OnShowHistoryFolder'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnShowHistoryFolder { get; private set; }

        /// <summary>
        /// Gets command 'OnClearSelections'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnClearSelections { get; private set; }

        /// <summary>
        /// Gets command 'OnSettings'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnSettings { get; private set; }

        /// <summary>
        /// Gets command 'OnSearch'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnSearch { get; private set; }

        /// <summary>
        /// Gets command 'OnStats'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnStats { get; private set; }

        /// <summary>
        /// Gets command 'OnPrompt'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnPrompt { get; private set; }

        /// <summary>
        /// Gets command 'OnParallel'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnParallel { get; private set; }

        /// <summary>
        /// Gets command 'OnLogRequest'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnLogRequest { get; private set; }

        /// <summary>
        /// Gets command 'OnLogOutput'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnLogOutput { get; private set; }

        /// <summary>
        /// Gets command 'OnLogStats'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnLogStats { get; private set; }

        /// <summary>
        /// Gets command 'OnShowLogsFolder'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnShowLogsFolder { get; private set; }

        /// <summary>
        /// Gets command 'OnPrep'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnPrep { get; private set; }

        /// <summary>
        /// Gets command 'OnSuggest'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnSuggest { get; private set; }

        /// <summary>
        /// Gets command 'OnSend'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnSend { get; private set; }

        /// <summary>
        /// Gets command 'OnSymbols'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnSymbols { get; private set; }

        /// <summary>
        /// Gets command 'OnBack'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnBack { get; private set; }

        /// <summary>
        /// Gets command 'OnNext'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnNext { get; private set; }

        /// <summary>
        /// Gets command 'OnBuild'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnBuild { get; private set; }

        /// <summary>
        /// Gets command 'OnRun'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnRun { get; private set; }

        /// <summary>
        /// Gets command 'OnWebsite'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnWebsite { get; private set; }

        /// <summary>
        /// Gets command 'OnDocs'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnDocs { get; private set; }

        /// <summary>
        /// Gets command 'OnReportIssue'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnReportIssue { get; private set; }

        /// <summary>
        /// Gets command 'OnCheckForUpdates'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnCheckForUpdates { get; private set; }

        /// <summary>
        /// Gets command 'OnLicenseCommand'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnLicenseCommand { get; private set; }

        /// <summary>
        /// Gets command 'OnShowConfigFolder'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnShowConfigFolder { get; private set; }

        /// <summary>
        /// Gets command 'OnSupportSnapshot'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnSupportSnapshot { get; private set; }

        /// <summary>
        /// Gets command 'OnAbout'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnAbout { get; private set; }

        /// <summary>
        /// Gets command 'OnRestart'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnRestart { get; private set; }

        /// <summary>
        /// Gets command 'OnDebugDiff'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnDebugDiff { get; private set; }

        /// <summary>
        /// Gets command 'OnDebugManualDiff'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnDebugManualDiff { get; private set; }

        /// <summary>
        /// Gets command 'OnListFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnListFiles { get; private set; }

        /// <summary>
        /// Gets or sets property 'ElapsedTimeLabel'
        /// </summary>
        public string ElapsedTimeLabel
        {
            // Local bindable text; the UpdateElapsedTime command is the routine writer.
            get { return _elapsedTimeLabel.GetValue(); }
            set { _elapsedTimeLabel.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'UpdateElapsedTime'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateElapsedTime { get; private set; }

        /// <summary>
        /// Gets or sets property 'TokenCountLabel'
        /// </summary>
        public string TokenCountLabel
        {
            // Local bindable text updated by the UpdateSelectedTokens command.
            get { return _tokenCountLabel.GetValue(); }
            set { _tokenCountLabel.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'UpdateSelectedTokens'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateSelectedTokens { get; private set; }

        /// <summary>
        /// Gets or sets property 'MessageLabel'
        /// </summary>
        public string MessageLabel
        {
            // Local bindable text updated by the UpdateMessage command.
            get { return _messageLabel.GetValue(); }
            set { _messageLabel.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'UpdateMessage'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateMessage { get; private set; }

        /// <summary>
        /// Gets or sets property 'ChangesLabel'
        /// </summary>
        public string ChangesLabel
        {
            // Local bindable text. UpdateChanges forwards nullable totals to Model, so a null
            // count reaches Model unchanged.
            get { return _changesLabel.GetValue(); }
            set { _changesLabel.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'UpdateChanges'
        /// </summary>
        public global::System.Threading.Tasks.Task UpdateChanges(int? TotalChanges, int? CurrentChange = default) => Model.UpdateChanges(TotalChanges, CurrentChange);
        /// <summary>
        /// Gets or sets property 'StatusLabel'
        /// </summary>
        public string StatusLabel
        {
            // Local bindable text written by the UpdateStatus and UpdateFileName commands.
            get { return _statusLabel.GetValue(); }
            set { _statusLabel.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'UpdateFileName'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateFileName { get; private set; }

        /// <summary>
        /// Gets command 'UpdateStatus'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateStatus { get; private set; }

        /// <summary>
        /// Gets or sets property 'StepLabel'
        /// </summary>
        public string StepLabel
        {
            // Local bindable text updated by the UpdateStep command.
            get { return _stepLabel.GetValue(); }
            set { _stepLabel.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'UpdateStep'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateStep { get; private set; }

        /// <summary>
        /// Gets or sets property 'WorkspaceLabel'
        /// </summary>
        public string WorkspaceLabel
        {
            // Local bindable label text for the workspace.
            get { return _workspaceLabel.GetValue(); }
            set { _workspaceLabel.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'FileNameLabel'
        /// </summary>
        public string FileNameLabel
        {
            // Local bindable file-name text, separate from Model.CurrentSelectedFileName.
            get { return _fileNameLabel.GetValue(); }
            set { _fileNameLabel.SetValue(value); }
        }
    
        /// <summary>
        /// Gets command 'GetTotalBytesInSelectedFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand GetTotalBytesInSelectedFiles { get; private set; }

        /// <summary>
        /// Gets or sets property 'BackgroundColor'
        /// </summary>
        public string BackgroundColor
        {
            // Local bindable colour string; the four diff-related colours are stored
            // independently.
            get { return _backgroundColor.GetValue(); }
            set { _backgroundColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'UnchangedCodeColor'
        /// </summary>
        public string UnchangedCodeColor
        {
            // Local bindable colour string for unchanged code.
            get { return _unchangedCodeColor.GetValue(); }
            set { _unchangedCodeColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'InsertedCodeColor'
        /// </summary>
        public string InsertedCodeColor
        {
            // Local bindable colour string for inserted code.
            get { return _insertedCodeColor.GetValue(); }
            set { _insertedCodeColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'RemovedCodeColor'
        /// </summary>
        public string RemovedCodeColor
        {
            // Local bindable colour string for removed code.
            get { return _removedCodeColor.GetValue(); }
            set { _removedCodeColor.SetValue(value); }
        }
    
        /// <summary>
        /// Gets property 'XamlRoot'
        /// </summary>
        public global::Microsoft.UI.Xaml.XamlRoot? XamlRoot => Model.XamlRoot;

        /// <summary>
        /// Gets command 'InitializeWorkspace'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand InitializeWorkspace { get; private set; }

        /// <summary>
        /// Gets command 'OnWorkspaceWebViewLoaded'
        /// </summary>
        public void OnWorkspaceWebViewLoaded(object sender, global::System.EventArgs e, TeldeLia.Components.Monaco.MonacoDiffEditor diffEditor, TeldeLia.Components.Monaco.MonacoManualDiffEditor manualDiffEditor) => Model.OnWorkspaceWebViewLoaded(sender, e, diffEditor, manualDiffEditor); 

        /// <summary>
        /// Gets command 'OnDiffWebViewLoaded'
        /// </summary>
        public void OnDiffWebViewLoaded(object sender, global::System.EventArgs e) => Model.OnDiffWebViewLoaded(sender, e); 

        /// <summary>
        /// Gets command 'OnManualDiffWebViewLoaded'
        /// </summary>
        public void OnManualDiffWebViewLoaded(object sender, global::System.EventArgs e) => Model.OnManualDiffWebViewLoaded(sender, e); 

        /// <summary>
        /// Gets command 'CheckVersion'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand CheckVersion { get; private set; }

        /// <summary>
        /// Gets or sets property 'Content'
        /// </summary>
        public global::Microsoft.UI.Xaml.FrameworkElement Content
        {
            // A UI element passes through to Model, so Model holds a reference to a visual-tree
            // object.
            get { return Model.Content; }
            set { Model.Content = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'userDidPrep'
        /// </summary>
        public bool userDidPrep
        {
            // Pass-through to Model; the lower-case name must match Model's member exactly for the
            // relay to fire.
            get { return Model.userDidPrep; }
            set { Model.userDidPrep = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'NextStepTip'
        /// </summary>
        public string NextStepTip
        {
            // Pass-through to Model's tip text.
            get { return Model.NextStepTip; }
            set { Model.NextStepTip = value; }
        }
    
        /// <summary>
        /// Gets property 'FileSystemService'
        /// </summary>
        public TeldeLia.Services.FileSystemService FileSystemService => Model.FileSystemService;

        /// <summary>
        /// Gets property 'IsInternalMenuVisible'
        /// </summary>
        public bool IsInternalMenuVisible => Model.IsInternalMenuVisible;

        /// <summary>
        /// Gets or sets property 'CurrentSelectedFileName'
        /// </summary>
        public string CurrentSelectedFileName
        {
            // Pass-through to Model. It is distinct from the local FileNameLabel, so the two can
            // differ.
            get { return Model.CurrentSelectedFileName; }
            set { Model.CurrentSelectedFileName = value; }
        }
    
        /// <summary>
        /// Gets property 'RootPath'
        /// </summary>
        public string RootPath => Model.RootPath;

        /// <summary>
        /// Gets or sets property 'IsDirty'
        /// </summary>
        public bool IsDirty
        {
            // Local bindable flag, separate from IsDiffDirty and IsManualDiffDirty; each tracks
            // its own editor.
            get { return _isDirty.GetValue(); }
            set { _isDirty.SetValue(value); }
        }
    
        /// <summary>
        /// Gets or sets property 'SelectedFiles'
        /// </summary>
        public global::System.Collections.Generic.IList<TeldeLia.Models.FileItem> SelectedFiles
        {
            // Local bindable list. Replacing the list raises a change, but editing the list in
            // place does not unless the list raises its own events.
            get { return _selectedFiles.GetValue(); }
            // Assigning null here stores null; consumers reading SelectedFiles must allow for
            // that.
            set { _selectedFiles.SetValue(value); }
        }
    
        /// <summary>
        /// Gets property 'LLMModels'
        /// </summary>
        public global::System.Collections.Generic.IList<TeldeLia.Models.LLMModel> LLMModels => Model.LLMModels;

        /// <summary>
        /// Gets or sets property '_selectedLLMModel'
        /// </summary>
        public TeldeLia.Models.LLMModel? _selectedLLMModel
        {
            // Both this member and SelectedLLMModel pass through to Model. Writing this one
            // bypasses whatever Model does in the SelectedLLMModel setter.
            get { return Model._selectedLLMModel; }
            // Null is allowed and passes to Model as-is.
            set { Model._selectedLLMModel = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'SelectedLLMModel'
        /// </summary>
        public TeldeLia.Models.LLMModel? SelectedLLMModel
        {
            // Nullable selection passed straight to Model; a null value means no model is chosen.
            get { return Model.SelectedLLMModel; }
            // Any validation or persistence of the choice happens in Model, not here.
            set { Model.SelectedLLMModel = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'LLMAssistantMessages'
        /// </summary>
        public string LLMAssistantMessages
        {
            // Pass-through text; updates reach the view only through Model's change notification.
            get { return Model.LLMAssistantMessages; }
            set { Model.LLMAssistantMessages = value; }
        }
    
        /// <summary>
        /// Gets or sets property 'Username'
        /// </summary>
        public string? Username
        {
            // Nullable pass-through; null reaches Model unchanged.
            get { return Model.Username; }
            set { Model.Username = value; }
        }
    
        /// <summary>
        /// Gets command 'Dispose'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand Dispose { get; private set; }

        /// <summary>
        /// Gets command 'HandlePrep'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandlePrep { get; private set; }

        /// <summary>
        /// Gets property 'RecentProject1'
        /// </summary>
        public string RecentProject1 => Model.RecentProject1;

        /// <summary>
        /// Gets property 'RecentProject2'
        /// </summary>
        public string RecentProject2 => Model.RecentProject2;

        /// <summary>
        /// Gets property 'RecentProject3'
        /// </summary>
        public string RecentProject3 => Model.RecentProject3;

        /// <summary>
        /// Gets property 'RecentProject4'
        /// </summary>
        public string RecentProject4 => Model.RecentProject4;

        /// <summary>
        /// Gets property 'RecentProject5'
        /// </summary>
        public string RecentProject5 => Model.RecentProject5;

        /// <summary>
        /// Gets property 'RecentProject6'
        /// </summary>
        public string RecentProject6 => Model.RecentProject6;

        /// <summary>
        /// Gets property 'RecentProject7'
        /// </summary>
        public string RecentProject7 => Model.RecentProject7;

        /// <summary>
        /// Gets property 'RecentProject8'
        /// </summary>
        public string RecentProject8 => Model.RecentProject8;

        /// <summary>
        /// Gets property 'RecentProject9'
        /// </summary>
        public string RecentProject9 => Model.RecentProject9;

        /// <summary>
        /// Gets property 'RecentProject10'
        /// </summary>
        public string RecentProject10 => Model.RecentProject10;

        /// <summary>
        /// Gets command 'OnOpenRecentProject'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnOpenRecentProject { get; private set; }

        /// <summary>
        /// Gets command 'OnParseFilesFromRequest'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnParseFilesFromRequest { get; private set; }

        /// <summary>
        /// Gets command 'OnRecent'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnRecent { get; private set; }

        /// <summary>
        /// Gets command 'OnRequestWebViewLoaded'
        /// </summary>
        public void OnRequestWebViewLoaded(object sender, global::System.EventArgs e) => Model.OnRequestWebViewLoaded(sender, e); 

        /// <summary>
        /// Gets command 'OnRequestWebViewContentChanged'
        /// </summary>
        public void OnRequestWebViewContentChanged(object sender, global::System.EventArgs e) => Model.OnRequestWebViewContentChanged(sender, e); 

        /// <summary>
        /// Gets command 'ParseClassesFromFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand ParseClassesFromFiles { get; private set; }

        /// <summary>
        /// Gets command 'ParseFunctionsFromFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand ParseFunctionsFromFiles { get; private set; }

        /// <summary>
        /// Gets command 'HandleRestart'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleRestart { get; private set; }

        /// <summary>
        /// Gets command 'HandleRun'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleRun { get; private set; }

        /// <summary>
        /// Gets command 'HandleSave'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSave { get; private set; }

        /// <summary>
        /// Gets command 'HandleSaveDiff'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSaveDiff { get; private set; }

        /// <summary>
        /// Gets command 'HandleSaveWorkspace'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSaveWorkspace { get; private set; }

        /// <summary>
        /// Gets command 'SaveWorkspace'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SaveWorkspace { get; private set; }

        /// <summary>
        /// Gets command 'RetainUnsavedChanges'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand RetainUnsavedChanges { get; private set; }

        /// <summary>
        /// Gets command 'HandleSendNormal'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSendNormal { get; private set; }

        /// <summary>
        /// Gets command 'HandleSendSymbols'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSendSymbols { get; private set; }

        /// <summary>
        /// Gets command 'HandleSendSummary'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSendSummary { get; private set; }

        /// <summary>
        /// Gets command 'HandleSendParallel'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSendParallel { get; private set; }

        /// <summary>
        /// Gets command 'HandleSendSuggest'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSendSuggest { get; private set; }

        /// <summary>
        /// Gets command 'HandleNavigateNext'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleNavigateNext { get; private set; }

        /// <summary>
        /// Gets command 'HandleNavigateBack'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleNavigateBack { get; private set; }

        /// <summary>
        /// Gets command 'UpdateButtons'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand UpdateButtons { get; private set; }

        /// <summary>
        /// Gets command 'HandleSuggestPostProcess'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSuggestPostProcess { get; private set; }

        /// <summary>
        /// Gets command 'HandleSaveSuggestionFileList'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSaveSuggestionFileList { get; private set; }

        /// <summary>
        /// Gets or sets property 'SymbolItems'
        /// </summary>
        public global::System.Collections.ObjectModel.ObservableCollection<TeldeLia.Models.SymbolItem> SymbolItems
        {
            // Replacing the collection relies on the relayed property notification, the same as
            // FilteredDirectoryStructure.
            get { return Model.SymbolItems; }
            set { Model.SymbolItems = value; }
        }
    
        /// <summary>
        /// Gets property 'SymbolItemsVisibility'
        /// </summary>
        public global::Microsoft.UI.Xaml.Visibility SymbolItemsVisibility => Model.SymbolItemsVisibility;

        /// <summary>
        /// Gets or sets property 'SymbolFilter'
        /// </summary>
        public string SymbolFilter
        {
            // Pass-through filter text; the filtering itself runs through the FilterSymbolFiles
            // command.
            get { return Model.SymbolFilter; }
            set { Model.SymbolFilter = value; }
        }
    
        /// <summary>
        /// Gets command 'FilterSymbolFiles'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand FilterSymbolFiles { get; private set; }

        /// <summary>
        /// Gets command 'RemoveSymbolItem'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand RemoveSymbolItem { get; private set; }

        /// <summary>
        /// Gets command 'HandleSettings'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleSettings { get; private set; }

        /// <summary>
        /// Gets command 'ShowInputHistoryPath'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand ShowInputHistoryPath { get; private set; }

        /// <summary>
        /// Gets command 'ClearWorkspace'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand ClearWorkspace { get; private set; }

        /// <summary>
        /// Gets command 'SetAIText'
        /// </summary>
        public global::System.Threading.Tasks.Task SetAIText(string text, bool ReadOnly) => Model.SetAIText(text, ReadOnly);
        /// <summary>
        /// Gets command 'SetWorkspacePlainText'
        /// </summary>
        public global::System.Threading.Tasks.Task SetWorkspacePlainText(string text, bool readOnly) => Model.SetWorkspacePlainText(text, readOnly);
        /// <summary>
        /// Gets command 'AppendWorkspacePlainText'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand AppendWorkspacePlainText { get; private set; }

        /// <summary>
        /// Gets command 'ShowFileInEditor'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand ShowFileInEditor { get; private set; }

        /// <summary>
        /// Gets command 'SetErrorText'
        /// </summary>
        public global::System.Threading.Tasks.Task SetErrorText(string text, global::System.Exception ex = default) => Model.SetErrorText(text, ex);
        /// <summary>
        /// Gets command 'SetWorkspaceFileText'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetWorkspaceFileText { get; private set; }

        /// <summary>
        /// Gets command 'OnWorkspaceWebViewContentChanged'
        /// </summary>
        public void OnWorkspaceWebViewContentChanged(object sender, global::System.EventArgs e) => Model.OnWorkspaceWebViewContentChanged(sender, e); 

        /// <summary>
        /// Gets command 'SetWorkspaceText'
        /// </summary>
        public global::System.Threading.Tasks.Task SetWorkspaceText(string languageId, string themeId, string content) => Model.SetWorkspaceText(languageId, themeId, content);
        /// <summary>
        /// Gets command 'GetWorkspaceText'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand GetWorkspaceText { get; private set; }

        /// <summary>
        /// Gets command 'SetEditorTheme'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetEditorTheme { get; private set; }

        /// <summary>
        /// Gets command 'SetRequestEditorTheme'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetRequestEditorTheme { get; private set; }

        /// <summary>
        /// Gets command 'SetTabSpaces'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetTabSpaces { get; private set; }

        /// <summary>
        /// Gets command 'SetFontSize'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetFontSize { get; private set; }

        /// <summary>
        /// Gets command 'SetWorkspaceLanguage'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetWorkspaceLanguage { get; private set; }

        /// <summary>
        /// Gets command 'SetWorkspaceLanguageById'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetWorkspaceLanguageById { get; private set; }

        /// <summary>
        /// Gets command 'HandleWorkspaceSearch'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleWorkspaceSearch { get; private set; }

        /// <summary>
        /// Gets command 'SetEditorOptions'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetEditorOptions { get; private set; }

        /// <summary>
        /// Gets command 'HighlightText'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HighlightText { get; private set; }

        /// <summary>
        /// Gets command 'SetDiffEditorTheme'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetDiffEditorTheme { get; private set; }

        /// <summary>
        /// Gets command 'SetDiffEditorLayout'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetDiffEditorLayout { get; private set; }

        /// <summary>
        /// Gets command 'GetDiffModifiedText'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand GetDiffModifiedText { get; private set; }

        /// <summary>
        /// Gets command 'GetManualDiffModifiedText'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand GetManualDiffModifiedText { get; private set; }

        /// <summary>
        /// Gets command 'OnScriptTest'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnScriptTest { get; private set; }

        /// <summary>
        /// Gets command 'OnManualDiffScriptTest'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand OnManualDiffScriptTest { get; private set; }

        /// <summary>
        /// Gets property 'RootItems'
        /// </summary>
        public global::System.Collections.ObjectModel.ObservableCollection<TeldeLia.Models.FileSystemItem> RootItems => Model.RootItems;

        /// <summary>
        /// Gets command 'HandleShowMissingSummary'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand HandleShowMissingSummary { get; private set; }

        /// <summary>
        /// Gets command 'EstimateTokensPerCall'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand EstimateTokensPerCall { get; private set; }

        /// <summary>
        /// Gets command 'EstimateTokens'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand EstimateTokens { get; private set; }

        /// <summary>
        /// Gets command 'CheckTokenCount'
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand CheckTokenCount { get; private set; }
    }
}
