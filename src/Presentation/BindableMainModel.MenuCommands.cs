using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Threading;
using Uno.Extensions.Navigation.Regions.Back;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Commands;
using Uno.Extensions.Validation;
using TeldeLia.Models;
namespace TeldeLia.Presentation
{
    /// <summary>
    /// The bind-able object MainModel.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2","2")]
    [Bindable(typeof(MainModel))]
    public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
		#region Navigator property
        private global::Uno.Extensions.Navigation.INavigator? _navigator;
        /// <summary>
        /// This property will be populated automatically after constructor completes.
        /// If you add a parameter to the constructor with the name 'navigator' or of type
        /// INavigator (with a name that doesn't match one of the other model constructor parameters)
        /// that property will be populated by the value of the navigator.
        /// You may also set this property directly as an alternative.
        /// </summary>
        public global::Uno.Extensions.Navigation.INavigator? Navigator
        {
            // Every setter here goes through SetFieldAndRaisePropertyChanged so that bound
            // controls get the change notification. Writing a backing field directly changes the
            // value without notifying the UI.
            set => SetFieldAndRaisePropertyChanged(ref _navigator, value);
            get => _navigator;
        }
        #endregion
        #region FileItems property
        private global::TeldeLia.Models.FileItems? _FileItems;
        /// <summary>
        /// Gets or sets the FileItems
        /// </summary>
        public global::TeldeLia.Models.FileItems? FileItems
        {
            set => SetFieldAndRaisePropertyChanged(ref _FileItems, value);
            get => _FileItems;
        }
        #endregion
        #region IsVisibleTree property
        private bool _IsVisibleTree;
        /// <summary>
        /// Gets or sets the IsVisibleTree
        /// </summary>
        public bool IsVisibleTree
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsVisibleTree, value);
            get => _IsVisibleTree;
        }
        #endregion
        #region FileItem property
        private global::System.String? _FileItem;
        /// <summary>
        /// Gets or sets the FileItem
        /// </summary>
        public global::System.String? FileItem
        {
            set => SetFieldAndRaisePropertyChanged(ref _FileItem, value);
            get => _FileItem;
        }
        #endregion
        #region UpdateFileContent property
        private global::System.String? _UpdateFileContent;
        /// <summary>
        /// Gets or sets the UpdateFileContent
        /// </summary>
        public global::System.String? UpdateFileContent
        {
            set => SetFieldAndRaisePropertyChanged(ref _UpdateFileContent, value);
            get => _UpdateFileContent;
        }
        #endregion
        #region CurrentFileContent property
        private global::System.String? _CurrentFileContent;
        /// <summary>
        /// Gets or sets the CurrentFileContent
        /// </summary>
        public global::System.String? CurrentFileContent
        {
            set => SetFieldAndRaisePropertyChanged(ref _CurrentFileContent, value);
            get => _CurrentFileContent;
        }
        #endregion
        #region IsCheckingChanged property
        /// <summary>
        /// This starts as true, so the change-checking state is on before the model changes
        /// anything.
        /// </summary>
        private bool _IsCheckingChanged = (bool)true;
        /// <summary>
        /// Gets or sets the IsCheckingChanged
        /// </summary>
        public bool IsCheckingChanged
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsCheckingChanged, value);
            get => _IsCheckingChanged;
        }
        #endregion
        #region IsEnabledBack property
        private bool _IsEnabledBack;
        /// <summary>
        /// Gets or sets the IsEnabledBack
        /// </summary>
        public bool IsEnabledBack
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsEnabledBack, value);
            get => _IsEnabledBack;
        }
        #endregion
        #region IsEnabledNext property
        private bool _IsEnabledNext;
        /// <summary>
        /// Gets or sets the IsEnabledNext
        /// </summary>
        public bool IsEnabledNext
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsEnabledNext, value);
            get => _IsEnabledNext;
        }
        #endregion
        #region IsEnabledSend property
        private bool _IsEnabledSend;
        /// <summary>
        /// Gets or sets the IsEnabledSend
        /// </summary>
        public bool IsEnabledSend
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsEnabledSend, value);
            get => _IsEnabledSend;
        }
        #endregion
        #region IsVisibleFilter property
        /// <summary>
        /// The filter starts as visible. Views bound to it show it before any command runs.
        /// </summary>
        private bool _IsVisibleFilter = (bool)true;
        /// <summary>
        /// Gets or sets the IsVisibleFilter
        /// </summary>
        public bool IsVisibleFilter
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsVisibleFilter, value);
            get => _IsVisibleFilter;
        }
        #endregion
        #region IsVisibleSave property
        private bool _IsVisibleSave;
        /// <summary>
        /// Gets or sets the IsVisibleSave
        /// </summary>
        public bool IsVisibleSave
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsVisibleSave, value);
            get => _IsVisibleSave;
        }
        #endregion
        #region IsEnabledSave property
        private bool _IsEnabledSave;
        /// <summary>
        /// Gets or sets the IsEnabledSave
        /// </summary>
        public bool IsEnabledSave
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsEnabledSave, value);
            get => _IsEnabledSave;
        }
        #endregion
        #region IsSummary property
        private bool _IsSummary;
        /// <summary>
        /// Gets or sets the IsSummary
        /// </summary>
        public bool IsSummary
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsSummary, value);
            get => _IsSummary;
        }
        #endregion
        #region UpdateBuildContent property
        /// <summary>
        /// The initial button text is "Build". UpdateBuildButton_Command is the command meant to
        /// change this state later.
        /// </summary>
        private global::System.String? _UpdateBuildContent = (System.String?)"Build";
        /// <summary>
        /// Gets or sets the UpdateBuildContent
        /// </summary>
        public global::System.String? UpdateBuildContent
        {
            set => SetFieldAndRaisePropertyChanged(ref _UpdateBuildContent, value);
            get => _UpdateBuildContent;
        }
        #endregion
        #region UpdateBuildVisible property
        /// <summary>
        /// The build control starts as visible.
        /// </summary>
        private bool _UpdateBuildVisible = (bool)true;
        /// <summary>
        /// Gets or sets the UpdateBuildVisible
        /// </summary>
        public bool UpdateBuildVisible
        {
            set => SetFieldAndRaisePropertyChanged(ref _UpdateBuildVisible, value);
            get => _UpdateBuildVisible;
        }
        #endregion
        #region TreeStateOutput property
        /// <summary>
        /// This holds a layout element from the view rather than a plain number, so the model can
        /// read and save the live width.
        /// </summary>
        private ColumnDefinition? _TreeStateOutput;
        /// <summary>
        /// Gets or sets the TreeStateOutput
        /// </summary>
        public ColumnDefinition? TreeStateOutput
        {
            set => SetFieldAndRaisePropertyChanged(ref _TreeStateOutput, value);
            get => _TreeStateOutput;
        }
        #endregion
        #region RequestStateOutput property
        /// <summary>
        /// This holds a live row definition so the request area height can be saved and restored.
        /// </summary>
        private RowDefinition? _RequestStateOutput;
        /// <summary>
        /// Gets or sets the RequestStateOutput
        /// </summary>
        public RowDefinition? RequestStateOutput
        {
            set => SetFieldAndRaisePropertyChanged(ref _RequestStateOutput, value);
            get => _RequestStateOutput;
        }
        #endregion
        #region Token property
        /// <summary>
        /// Token is a nullable TimeSpan. Null means no value has been set yet.
        /// </summary>
        private System.Nullable<global::System.TimeSpan> _Token;
        /// <summary>
        /// Gets or sets the Token
        /// </summary>
        public System.Nullable<global::System.TimeSpan> Token
        {
            set => SetFieldAndRaisePropertyChanged(ref _Token, value);
            get => _Token;
        }
        #endregion
        #region ShowDialogResult property
        private bool _ShowDialogResult;
        /// <summary>
        /// Gets or sets the ShowDialogResult
        /// </summary>
        public bool ShowDialogResult
        {
            set => SetFieldAndRaisePropertyChanged(ref _ShowDialogResult, value);
            get => _ShowDialogResult;
        }
        #endregion
        #region DialogActionButtonContent property
        /// <summary>
        /// Plain private fields like this one have no property and raise no notification, so
        /// bindings cannot watch them change.
        /// </summary>
        private global::System.String DialogActionButtonContent = (System.String)"OK";
        #endregion
        #region DialogCancelButtonContent property
        private global::System.String DialogCancelButtonContent = (System.String)"Cancel";
        #endregion
        #region ProvideFeedback_Email property
        private global::System.String ProvideFeedback_Email = (System.String)"support@product.example";
        #endregion
        #region ProvideFeedback_Subject property
        private global::System.String ProvideFeedback_Subject = (System.String)"Feedback for TeldeLia";
        #endregion
        #region ProvideFeedback_Body property
        private global::System.String ProvideFeedback_Body = (System.String)"This is my provided feedback for you.";
        #endregion
        #region ReportBug_Email property
        private global::System.String ReportBug_Email = (System.String)"support@product.example";
        #endregion
        #region ReportBug_Subject property
        private global::System.String ReportBug_Subject = (System.String)"Bug Report for TeldeLia";
        #endregion
        #region ReportBug_Body property
        private global::System.String ReportBug_Body = (System.String)"This is my reported bug for you.";
        #endregion
        #region VersionFeatures property
        /// <summary>
        /// Feature entries are separated by '|'. Any code that splits this string depends on that
        /// separator, so a '|' inside a feature name would split it into two entries.
        /// </summary>
        private global::System.String VersionFeatures = (System.String)"Request/Response Cycles (Chat Knows Context)|Binary Files Handling|Responses Dynamically Control Context Selection|View Changes to Files|Capability to View Binary Files/Images|Capability to Accept Changes|Capability to Easily Edit Files|Capability to Easily Setup New Projects|Emoji Support|More-Robust Response Parsing|Prompt Remains After Sending Request|Suggestion Feature to Generate Prompt";
        #endregion
        #region IsEnabledLogin property
        private bool _IsEnabledLogin;
        /// <summary>
        /// Gets or sets the IsEnabledLogin
        /// </summary>
        public bool IsEnabledLogin
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsEnabledLogin, value);
            get => _IsEnabledLogin;
        }
        #endregion
        #region IsEnabledLogout property
        private bool _IsEnabledLogout;
        /// <summary>
        /// Gets or sets the IsEnabledLogout
        /// </summary>
        public bool IsEnabledLogout
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsEnabledLogout, value);
            get => _IsEnabledLogout;
        }
        #endregion
        #region StatusBar property
        private global::System.String? _StatusBar;
        /// <summary>
        /// Gets or sets the StatusBar
        /// </summary>
        public global::System.String? StatusBar
        {
            set => SetFieldAndRaisePropertyChanged(ref _StatusBar, value);
            get => _StatusBar;
        }
        #endregion
        #region Timer property
        /// <summary>
        /// Null means no timer value has been set.
        /// </summary>
        private global::System.Nullable<global::System.TimeSpan> _Timer;
        /// <summary>
        /// Gets or sets the Timer
        /// </summary>
        public global::System.Nullable<global::System.TimeSpan> Timer
        {
            set => SetFieldAndRaisePropertyChanged(ref _Timer, value);
            get => _Timer;
        }
        #endregion
        #region CurrentDateTime property
        /// <summary>
        /// Null means no time has been recorded yet.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _CurrentDateTime;
        /// <summary>
        /// Gets or sets the CurrentDateTime
        /// </summary>
        public global::System.Nullable<global::System.DateTime> CurrentDateTime
        {
            set => SetFieldAndRaisePropertyChanged(ref _CurrentDateTime, value);
            get => _CurrentDateTime;
        }
        #endregion
        #region Prompt property
        private global::System.String? _Prompt;
        /// <summary>
        /// Gets or sets the Prompt
        /// </summary>
        public global::System.String? Prompt
        {
            set => SetFieldAndRaisePropertyChanged(ref _Prompt, value);
            get => _Prompt;
        }
        #endregion
        #region SelectedFiles property
        /// <summary>
        /// This is a fixed private string, separate from any collection of selected files.
        /// </summary>
        private global::System.String SelectedFiles = (System.String)"RequestWindow.BindableMainModel";
        #endregion
        #region Tab property
        /// <summary>
        /// The tab index is nullable, so null means no tab has been chosen. It is not the same as
        /// index 0.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _Tab;
        /// <summary>
        /// Gets or sets the Tab
        /// </summary>
        public global::System.Nullable<global::System.Int32> Tab
        {
            set => SetFieldAndRaisePropertyChanged(ref _Tab, value);
            get => _Tab;
        }
        #endregion
        #region ContentFile property
        private global::System.String? _ContentFile;
        /// <summary>
        /// Gets or sets the ContentFile
        /// </summary>
        public global::System.String? ContentFile
        {
            set => SetFieldAndRaisePropertyChanged(ref _ContentFile, value);
            get => _ContentFile;
        }
        #endregion
        #region ContentResponse property
        private global::System.String? _ContentResponse;
        /// <summary>
        /// Gets or sets the ContentResponse
        /// </summary>
        public global::System.String? ContentResponse
        {
            set => SetFieldAndRaisePropertyChanged(ref _ContentResponse, value);
            get => _ContentResponse;
        }
        #endregion
        #region FileContent property
        private global::System.String? _FileContent;
        /// <summary>
        /// Gets or sets the FileContent
        /// </summary>
        public global::System.String? FileContent
        {
            set => SetFieldAndRaisePropertyChanged(ref _FileContent, value);
            get => _FileContent;
        }
        #endregion
        #region ContentInput property
        private global::System.String? _ContentInput;
        /// <summary>
        /// Gets or sets the ContentInput
        /// </summary>
        public global::System.String? ContentInput
        {
            set => SetFieldAndRaisePropertyChanged(ref _ContentInput, value);
            get => _ContentInput;
        }
        #endregion
        #region ContentOutput property
        private global::System.String? _ContentOutput;
        /// <summary>
        /// Gets or sets the ContentOutput
        /// </summary>
        public global::System.String? ContentOutput
        {
            set => SetFieldAndRaisePropertyChanged(ref _ContentOutput, value);
            get => _ContentOutput;
        }
        #endregion
        #region IsExecuting property
        private bool _IsExecuting;
        /// <summary>
        /// Gets or sets the IsExecuting
        /// </summary>
        public bool IsExecuting
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsExecuting, value);
            get => _IsExecuting;
        }
        #endregion
        #region EnableParallel property
        private bool _EnableParallel;
        /// <summary>
        /// Gets or sets the EnableParallel
        /// </summary>
        public bool EnableParallel
        {
            set => SetFieldAndRaisePropertyChanged(ref _EnableParallel, value);
            get => _EnableParallel;
        }
        #endregion
        #region DemoMode property
        private bool _DemoMode;
        /// <summary>
        /// Gets or sets the DemoMode
        /// </summary>
        public bool DemoMode
        {
            set => SetFieldAndRaisePropertyChanged(ref _DemoMode, value);
            get => _DemoMode;
        }
        #endregion
        #region IsLogin property
        private bool _IsLogin;
        /// <summary>
        /// Gets or sets the IsLogin
        /// </summary>
        public bool IsLogin
        {
            set => SetFieldAndRaisePropertyChanged(ref _IsLogin, value);
            get => _IsLogin;
        }
        #endregion
        #region AutoAccept property
        private bool _AutoAccept;
        /// <summary>
        /// Gets or sets the AutoAccept
        /// </summary>
        public bool AutoAccept
        {
            set => SetFieldAndRaisePropertyChanged(ref _AutoAccept, value);
            get => _AutoAccept;
        }
        #endregion
        #region SuggestMode property
        private bool _SuggestMode;
        /// <summary>
        /// Gets or sets the SuggestMode
        /// </summary>
        public bool SuggestMode
        {
            set => SetFieldAndRaisePropertyChanged(ref _SuggestMode, value);
            get => _SuggestMode;
        }
        #endregion
        #region DetailedErrors property
        private bool _DetailedErrors;
        /// <summary>
        /// Gets or sets the DetailedErrors
        /// </summary>
        public bool DetailedErrors
        {
            set => SetFieldAndRaisePropertyChanged(ref _DetailedErrors, value);
            get => _DetailedErrors;
        }
        #endregion
        #region Theme property
        private global::System.String? _Theme;
        /// <summary>
        /// Gets or sets the Theme
        /// </summary>
        public global::System.String? Theme
        {
            set => SetFieldAndRaisePropertyChanged(ref _Theme, value);
            get => _Theme;
        }
        #endregion
        #region AudioType property
        private global::System.String? _AudioType;
        /// <summary>
        /// Gets or sets the AudioType
        /// </summary>
        public global::System.String? AudioType
        {
            set => SetFieldAndRaisePropertyChanged(ref _AudioType, value);
            get => _AudioType;
        }
        #endregion
        #region AIType property
        private global::System.String? _AIType;
        /// <summary>
        /// Gets or sets the AIType
        /// </summary>
        public global::System.String? AIType
        {
            set => SetFieldAndRaisePropertyChanged(ref _AIType, value);
            get => _AIType;
        }
        #endregion
        #region LogRequests property
        private bool _LogRequests;
        /// <summary>
        /// Gets or sets the LogRequests
        /// </summary>
        public bool LogRequests
        {
            set => SetFieldAndRaisePropertyChanged(ref _LogRequests, value);
            get => _LogRequests;
        }
        #endregion
        #region LogOutput property
        private bool _LogOutput;
        /// <summary>
        /// Gets or sets the LogOutput
        /// </summary>
        public bool LogOutput
        {
            set => SetFieldAndRaisePropertyChanged(ref _LogOutput, value);
            get => _LogOutput;
        }
        #endregion
        #region LogStats property
        private bool _LogStats;
        /// <summary>
        /// Gets or sets the LogStats
        /// </summary>
        public bool LogStats
        {
            set => SetFieldAndRaisePropertyChanged(ref _LogStats, value);
            get => _LogStats;
        }
        #endregion
        #region TreeContent property
        private global::System.String? _TreeContent;
        /// <summary>
        /// Gets or sets the TreeContent
        /// </summary>
        public global::System.String? TreeContent
        {
            set => SetFieldAndRaisePropertyChanged(ref _TreeContent, value);
            get => _TreeContent;
        }
        #endregion
        #region TreeViewItems property
        /// <summary>
        /// Assigning a new sequence raises a notification. Changing items inside the existing
        /// sequence does not, unless the sequence itself reports its changes.
        /// </summary>
        private global::System.Collections.Generic.IEnumerable<global::System.String>? _TreeViewItems;
        /// <summary>
        /// Gets or sets the TreeViewItems
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<global::System.String>? TreeViewItems
        {
            set => SetFieldAndRaisePropertyChanged(ref _TreeViewItems, value);
            get => _TreeViewItems;
        }
        #endregion
        #region SelectedTreeViewItems property
        /// <summary>
        /// The same rule as for TreeViewItems applies here: replace the sequence to refresh
        /// bindings.
        /// </summary>
        private global::System.Collections.Generic.IEnumerable<global::System.String>? _SelectedTreeViewItems;
        /// <summary>
        /// Gets or sets the SelectedTreeViewItems
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<global::System.String>? SelectedTreeViewItems
        {
            set => SetFieldAndRaisePropertyChanged(ref _SelectedTreeViewItems, value);
            get => _SelectedTreeViewItems;
        }
        #endregion
        #region SymbolItems property
        private global::TeldeLia.Models.SymbolItems? _SymbolItems;
        /// <summary>
        /// Gets or sets the SymbolItems
        /// </summary>
        public global::TeldeLia.Models.SymbolItems? SymbolItems
        {
            set => SetFieldAndRaisePropertyChanged(ref _SymbolItems, value);
            get => _SymbolItems;
        }
        #endregion
        #region SelectedSymbol property
        private global::TeldeLia.Models.SymbolItem? _SelectedSymbol;
        /// <summary>
        /// Gets or sets the SelectedSymbol
        /// </summary>
        public global::TeldeLia.Models.SymbolItem? SelectedSymbol
        {
            set => SetFieldAndRaisePropertyChanged(ref _SelectedSymbol, value);
            get => _SelectedSymbol;
        }
        #endregion
        #region SelectedSymbolFile property
        private global::System.String? _SelectedSymbolFile;
        /// <summary>
        /// Gets or sets the SelectedSymbolFile
        /// </summary>
        public global::System.String? SelectedSymbolFile
        {
            set => SetFieldAndRaisePropertyChanged(ref _SelectedSymbolFile, value);
            get => _SelectedSymbolFile;
        }
        #endregion
        #region PromptSuggestion property
        private global::System.String? _PromptSuggestion;
        /// <summary>
        /// Gets or sets the PromptSuggestion
        /// </summary>
        public global::System.String? PromptSuggestion
        {
            set => SetFieldAndRaisePropertyChanged(ref _PromptSuggestion, value);
            get => _PromptSuggestion;
        }
        #endregion
        #region AuditContent property
        private global::System.String? _AuditContent;
        /// <summary>
        /// Gets or sets the AuditContent
        /// </summary>
        public global::System.String? AuditContent
        {
            set => SetFieldAndRaisePropertyChanged(ref _AuditContent, value);
            get => _AuditContent;
        }
        #endregion
        #region ModifiedContent property
        private global::System.String? _ModifiedContent;
        /// <summary>
        /// Gets or sets the ModifiedContent
        /// </summary>
        public global::System.String? ModifiedContent
        {
            set => SetFieldAndRaisePropertyChanged(ref _ModifiedContent, value);
            get => _ModifiedContent;
        }
        #endregion
        #region InputTokens property
        /// <summary>
        /// Token counts are nullable Int64 values. Null means no count is available yet, which is
        /// different from zero.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _InputTokens;
        /// <summary>
        /// Gets or sets the InputTokens
        /// </summary>
        public global::System.Nullable<global::System.Int64> InputTokens
        {
            set => SetFieldAndRaisePropertyChanged(ref _InputTokens, value);
            get => _InputTokens;
        }
        #endregion
        #region OutputTokens property
        private global::System.Nullable<global::System.Int64> _OutputTokens;
        /// <summary>
        /// Gets or sets the OutputTokens
        /// </summary>
        public global::System.Nullable<global::System.Int64> OutputTokens
        {
            set => SetFieldAndRaisePropertyChanged(ref _OutputTokens, value);
            get => _OutputTokens;
        }
        #endregion
        #region Estimator property
        private global::System.String? _Estimator;
        /// <summary>
        /// Gets or sets the Estimator
        /// </summary>
        public global::System.String? Estimator
        {
            set => SetFieldAndRaisePropertyChanged(ref _Estimator, value);
            get => _Estimator;
        }
        #endregion
        #region MissingSummary property
        private global::System.String? _MissingSummary;
        /// <summary>
        /// Gets or sets the MissingSummary
        /// </summary>
        public global::System.String? MissingSummary
        {
            set => SetFieldAndRaisePropertyChanged(ref _MissingSummary, value);
            get => _MissingSummary;
        }
        #endregion
        #region UserName property
        private global::System.String? _UserName;
        /// <summary>
        /// Gets or sets the UserName
        /// </summary>
        public global::System.String? UserName
        {
            set => SetFieldAndRaisePropertyChanged(ref _UserName, value);
            get => _UserName;
        }
        #endregion
        #region Menu_Logout_Command property
        /// <summary>
        /// Gets or sets the Menu_Logout_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Menu_Logout_Command { get; set; }
        #endregion
        #region Menu_Login_Command property
        /// <summary>
        /// Gets or sets the Menu_Login_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Menu_Login_Command { get; set; }
        #endregion
        #region Menu_License_Command property
        /// <summary>
        /// Gets or sets the Menu_License_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Menu_License_Command { get; set; }
        #endregion
        #region Menu_About_Command property
        /// <summary>
        /// Gets or sets the Menu_About_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Menu_About_Command { get; set; }
        #endregion
        #region Menu_Support_Snapshot_Command property
        /// <summary>
        /// Gets or sets the Menu_Support_Snapshot_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Menu_Support_Snapshot_Command { get; set; }
        #endregion
        #region Handle_Build_Command property
        /// <summary>
        /// Gets or sets the Handle_Build_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_Build_Command { get; set; }
        #endregion
        #region Handle_Compile_Command property
        /// <summary>
        /// Gets or sets the Handle_Compile_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_Compile_Command { get; set; }
        #endregion
        #region InstallDependenciesCommand_Command property
        /// <summary>
        /// Gets or sets the InstallDependenciesCommand_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? InstallDependenciesCommand_Command { get; set; }
        #endregion
        #region Handle_UpdateStatusBar_Command property
        /// <summary>
        /// Gets or sets the Handle_UpdateStatusBar_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_UpdateStatusBar_Command { get; set; }
        #endregion
        #region Handle_New_Command property
        /// <summary>
        /// Gets or sets the Handle_New_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_New_Command { get; set; }
        #endregion
        #region Handle_Ignore_Item_Command property
        /// <summary>
        /// Gets or sets the Handle_Ignore_Item_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_Ignore_Item_Command { get; set; }
        #endregion
        #region Handle_Ignore_All_Item_Command property
        /// <summary>
        /// Gets or sets the Handle_Ignore_All_Item_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_Ignore_All_Item_Command { get; set; }
        #endregion
        #region Handle_Browse_Command property
        /// <summary>
        /// Gets or sets the Handle_Browse_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_Browse_Command { get; set; }
        #endregion
        #region Handle_CreateNew_Command property
        /// <summary>
        /// Gets or sets the Handle_CreateNew_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_CreateNew_Command { get; set; }
        #endregion
        #region Handle_ListFilteredFiles_Command property
        /// <summary>
        /// Gets or sets the Handle_ListFilteredFiles_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_ListFilteredFiles_Command { get; set; }
        #endregion
        #region Handle_ListFiles_Command property
        /// <summary>
        /// Gets or sets the Handle_ListFiles_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_ListFiles_Command { get; set; }
        #endregion
        #region Handle_FileView_Command property
        /// <summary>
        /// Gets or sets the Handle_FileView_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_FileView_Command { get; set; }
        #endregion
        #region Handle_Remove_SelectedFile_Command property
        /// <summary>
        /// Gets or sets the Handle_Remove_SelectedFile_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_Remove_SelectedFile_Command { get; set; }
        #endregion
        #region Handle_UpdateSelectedFiles_Command property
        /// <summary>
        /// Gets or sets the Handle_UpdateSelectedFiles_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_UpdateSelectedFiles_Command { get; set; }
        #endregion
        #region Handle_ClearSelections_Command property
        /// <summary>
        /// Gets or sets the Handle_ClearSelections_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_ClearSelections_Command { get; set; }
        #endregion
        #region Handle_GetSelectedFiles_Command property
        /// <summary>
        /// Gets or sets the Handle_GetSelectedFiles_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_GetSelectedFiles_Command { get; set; }
        #endregion
        #region Handle_ConfirmCloseTips_Command property
        /// <summary>
        /// Gets or sets the Handle_ConfirmCloseTips_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_ConfirmCloseTips_Command { get; set; }
        #endregion
        #region EnableSendButton_Command property
        /// <summary>
        /// Gets or sets the EnableSendButton_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? EnableSendButton_Command { get; set; }
        #endregion
        #region EnableBackButton_Command property
        /// <summary>
        /// Gets or sets the EnableBackButton_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? EnableBackButton_Command { get; set; }
        #endregion
        #region EnableNextButton_Command property
        /// <summary>
        /// Gets or sets the EnableNextButton_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? EnableNextButton_Command { get; set; }
        #endregion
        #region EnableSaveButton_Command property
        /// <summary>
        /// Gets or sets the EnableSaveButton_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? EnableSaveButton_Command { get; set; }
        #endregion
        #region UpdateBuildButton_Command property
        /// <summary>
        /// Gets or sets the UpdateBuildButton_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? UpdateBuildButton_Command { get; set; }
        #endregion
        #region Handle_LoadTreeLayout_Command property
        /// <summary>
        /// Gets or sets the Handle_LoadTreeLayout_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_LoadTreeLayout_Command { get; set; }
        #endregion
        #region Handle_SaveTreeWidth_Command property
        /// <summary>
        /// Gets or sets the Handle_SaveTreeWidth_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_SaveTreeWidth_Command { get; set; }
        #endregion
        #region Handle_DisplayDiffEditor_Command property
        /// <summary>
        /// Gets or sets the Handle_DisplayDiffEditor_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_DisplayDiffEditor_Command { get; set; }
        #endregion
        #region Handle_DisplayEditor_Command property
        /// <summary>
        /// Gets or sets the Handle_DisplayEditor_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_DisplayEditor_Command { get; set; }
        #endregion
        #region Handle_DisplayManualDiffEditor_Command property
        /// <summary>
        /// Gets or sets the Handle_DisplayManualDiffEditor_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_DisplayManualDiffEditor_Command { get; set; }
        #endregion
        #region Handle_LoadRequestLayout_Command property
        /// <summary>
        /// Gets or sets the Handle_LoadRequestLayout_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_LoadRequestLayout_Command { get; set; }
        #endregion
        #region Handle_SaveRequestHeight_Command property
        /// <summary>
        /// Gets or sets the Handle_SaveRequestHeight_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? Handle_SaveRequestHeight_Command { get; set; }
        #endregion
        #region OnLogin_Command property
        /// <summary>
        /// Gets or sets the OnLogin_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnLogin_Command { get; set; }
        #endregion
        #region OnLogout_Command property
        /// <summary>
        /// Gets or sets the OnLogout_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnLogout_Command { get; set; }
        #endregion
        #region OnRefresh_Command property
        /// <summary>
        /// Gets or sets the OnRefresh_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnRefresh_Command { get; set; }
        #endregion
        #region OnListFilteredFiles_Command property
        /// <summary>
        /// Gets or sets the OnListFilteredFiles_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnListFilteredFiles_Command { get; set; }
        #endregion
        #region OnSummary_Command property
        /// <summary>
        /// Gets or sets the OnSummary_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnSummary_Command { get; set; }
        #endregion
        #region OnShowMissingSummary_Command property
        /// <summary>
        /// Gets or sets the OnShowMissingSummary_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnShowMissingSummary_Command { get; set; }
        #endregion
        #region OnSave_Command property
        /// <summary>
        /// Gets or sets the OnSave_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnSave_Command { get; set; }
        #endregion
        #region OnBrowse_Command property
        /// <summary>
        /// Gets or sets the OnBrowse_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnBrowse_Command { get; set; }
        #endregion
        #region OnCreateNewProject_Command property
        /// <summary>
        /// Gets or sets the OnCreateNewProject_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnCreateNewProject_Command { get; set; }
        #endregion
        #region OnVersionSnapshot_Command property
        /// <summary>
        /// Gets or sets the OnVersionSnapshot_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnVersionSnapshot_Command { get; set; }
        #endregion
        #region OnVersionRestore_Command property
        /// <summary>
        /// Gets or sets the OnVersionRestore_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnVersionRestore_Command { get; set; }
        #endregion
        #region OnShowHistoryFolder_Command property
        /// <summary>
        /// Gets or sets the OnShowHistoryFolder_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnShowHistoryFolder_Command { get; set; }
        #endregion
        #region OnClearSelections_Command property
        /// <summary>
        /// Gets or sets the OnClearSelections_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnClearSelections_Command { get; set; }
        #endregion
        #region OnSettings_Command property
        /// <summary>
        /// Gets or sets the OnSettings_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnSettings_Command { get; set; }
        #endregion
        #region OnSearch_Command property
        /// <summary>
        /// Gets or sets the OnSearch_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnSearch_Command { get; set; }
        #endregion
        #region OnStats_Command property
        /// <summary>
        /// Gets or sets the OnStats_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnStats_Command { get; set; }
        #endregion
        #region OnPrompt_Command property
        /// <summary>
        /// Gets or sets the OnPrompt_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnPrompt_Command { get; set; }
        #endregion
        #region OnParallel_Command property
        /// <summary>
        /// Gets or sets the OnParallel_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnParallel_Command { get; set; }
        #endregion
        #region OnLogRequest_Command property
        /// <summary>
        /// Gets or sets the OnLogRequest_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnLogRequest_Command { get; set; }
        #endregion
        #region OnLogOutput_Command property
        /// <summary>
        /// Gets or sets the OnLogOutput_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnLogOutput_Command { get; set; }
        #endregion
        #region OnLogStats_Command property
        /// <summary>
        /// Gets or sets the OnLogStats_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnLogStats_Command { get; set; }
        #endregion
        #region OnShowLogsFolder_Command property
        /// <summary>
        /// Gets or sets the OnShowLogsFolder_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnShowLogsFolder_Command { get; set; }
        #endregion
        #region OnPrep_Command property
        /// <summary>
        /// Gets or sets the OnPrep_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnPrep_Command { get; set; }
        #endregion
        #region OnSuggest_Command property
        /// <summary>
        /// Gets or sets the OnSuggest_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnSuggest_Command { get; set; }
        #endregion
        #region OnSend_Command property
        /// <summary>
        /// Gets or sets the OnSend_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnSend_Command { get; set; }
        #endregion
        #region OnSymbols_Command property
        /// <summary>
        /// Gets or sets the OnSymbols_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnSymbols_Command { get; set; }
        #endregion
        #region OnBack_Command property
        /// <summary>
        /// Gets or sets the OnBack_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnBack_Command { get; set; }
        #endregion
        #region OnNext_Command property
        /// <summary>
        /// Gets or sets the OnNext_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnNext_Command { get; set; }
        #endregion
        #region OnBuild_Command property
        /// <summary>
        /// Gets or sets the OnBuild_Command
        /// </summary>
        public global::System.Windows.Input.ICommand? OnBuild_Command { get; set; }
        #endregion
        #region Command initialization
        /// <summary>
        /// Creates the commands that forward to the given model.
        /// </summary>
        private void InitializeCommands(MainModel model)
        {
            // The lambdas here never pass the cancellation token ct on to the model. Cancelling
            // one of these commands therefore does not stop the model method that is running.
            Menu_Logout_Command = Command.Async(async ct => await model.HandleLogout());
            Menu_Login_Command = Command.Async(async ct => await model.HandleLogin());
            Menu_License_Command = Command.Async(async ct => await model.HandleLicenseCommand());
            Menu_About_Command = Command.Async(async ct => await model.HandleAbout());
            Menu_Support_Snapshot_Command = Command.Async(async ct => await model.HandleSupportSnapshot());
            Handle_Build_Command = Command.Async(async ct => await model.HandleBuild());
            Handle_Compile_Command = Command.Async(async ct => await model.HandleCompile());
            InstallDependenciesCommand_Command = Command.Async(async ct => await model.InstallDependenciesCommand());
            // Typed commands take their value from the command parameter. If the bound parameter
            // cannot be used as a String, the model call receives nothing usable.
            Handle_UpdateStatusBar_Command = Command.Async<global::System.String>(async (c, ct) => await model.UpdateStatusBar(c));
            Handle_New_Command = Command.Async<global::System.String>(async (c, ct) => await model.HandleNew(c));
            // The ignore commands get the FileSystemItem clicked in the tree. HandleIgnoreItem and
            // HandleIgnoreAllItem each receive that single item.
            Handle_Ignore_Item_Command = Command.Async<global::TeldeLia.Models.FileSystemItem>(async (c, ct) => await model.HandleIgnoreItem(c));
            Handle_Ignore_All_Item_Command = Command.Async<global::TeldeLia.Models.FileSystemItem>(async (c, ct) => await model.HandleIgnoreAllItem(c));
            Handle_Browse_Command = Command.Async(async ct => await model.HandleBrowse());
            Handle_CreateNew_Command = Command.Async(async ct => await model.HandleCreateNewProject());
            Handle_ListFilteredFiles_Command = Command.Async(async ct => await model.HandleListFilteredFiles());
            Handle_ListFiles_Command = Command.Async(async ct => await model.HandleListFiles());
            // HandleFileViewClick is called without await, so it runs synchronously inside the
            // async lambda. The command finishes as soon as that call returns. If the method is
            // ever made asynchronous, add an await here, or the command will finish before the
            // work does.
            Handle_FileView_Command = Command.Async<global::TeldeLia.Models.FileSystemItem>(async (c, ct) => model.HandleFileViewClick(c));
            // RemoveSelectedFile is not awaited. It takes the FileItem passed as the command
            // parameter, which is a different type from the FileSystemItem used by the tree
            // commands above.
            Handle_Remove_SelectedFile_Command = Command.Async<global::TeldeLia.Models.FileItem>(async (c, ct) => model.RemoveSelectedFile(c));
            Handle_UpdateSelectedFiles_Command = Command.Async(async ct => await model.UpdateSelectedFiles());
            Handle_ClearSelections_Command = Command.Async(async ct => await model.HandleClearSelections());
            // GetSelectedFiles is called only for its side effects. The command drops any value it
            // returns.
            Handle_GetSelectedFiles_Command = Command.Async(async ct => model.GetSelectedFiles());
            Handle_ConfirmCloseTips_Command = Command.Async(async ct => await model.ConfirmCloseTips());
            // The bool parameter decides the new enabled state. Each of the five Enable and Update
            // commands below follows the same pattern, each for its own button.
            EnableSendButton_Command = Command.Async<bool>(async (c, ct) => await model.EnableSendButton(c));
            EnableBackButton_Command = Command.Async<bool>(async (c, ct) => await model.EnableBackButton(c));
            EnableNextButton_Command = Command.Async<bool>(async (c, ct) => await model.EnableNextButton(c));
            EnableSaveButton_Command = Command.Async<bool>(async (c, ct) => await model.EnableSaveButton(c));
            UpdateBuildButton_Command = Command.Async<bool>(async (c, ct) => await model.UpdateBuildButton(c));
            // LoadTreeLayout runs synchronously. The command stays in progress only for as long as
            // that call takes.
            Handle_LoadTreeLayout_Command = Command.Async(async ct => model.LoadTreeLayout());
            // The ColumnDefinition parameter comes from the view and is passed straight to
            // SaveTreeWidth. It is the same type as TreeStateOutput.
            Handle_SaveTreeWidth_Command = Command.Async<ColumnDefinition>(async (c, ct) => model.SaveTreeWidth(c));
            Handle_DisplayDiffEditor_Command = Command.Async(async ct => await model.DisplayDiffEditor());
            Handle_DisplayEditor_Command = Command.Async(async ct => await model.DisplayEditor());
            Handle_DisplayManualDiffEditor_Command = Command.Async(async ct => await model.DisplayManualDiffEditor());
            // LoadRequestLayout runs synchronously, the same way as LoadTreeLayout.
            Handle_LoadRequestLayout_Command = Command.Async(async ct => model.LoadRequestLayout());
            // The RowDefinition parameter is passed to SaveRequestHeight. It is the same type as
            // RequestStateOutput.
            Handle_SaveRequestHeight_Command = Command.Async<RowDefinition>(async (c, ct) => model.SaveRequestHeight(c));
            OnLogin_Command = Command.Async(async ct => await model.OnLogin());
            OnLogout_Command = Command.Async(async ct => await model.OnLogout());
            OnRefresh_Command = Command.Async(async ct => await model.OnRefresh());
            OnListFilteredFiles_Command = Command.Async(async ct => await model.OnListFilteredFiles());
            OnSummary_Command = Command.Async(async ct => await model.OnSummary());
            OnShowMissingSummary_Command = Command.Async(async ct => await model.OnShowMissingSummary());
            OnSave_Command = Command.Async(async ct => await model.OnSave());
            OnBrowse_Command = Command.Async(async ct => await model.OnBrowse());
            // This calls onCreateNewProject, whose name starts with a lowercase letter. Use that
            // exact member name on MainModel if you rename it.
            OnCreateNewProject_Command = Command.Async(async ct => await model.onCreateNewProject());
            OnVersionSnapshot_Command = Command.Async(async ct => await model.OnVersionSnapshot());
            OnVersionRestore_Command = Command.Async(async ct => await model.OnVersionRestore());
            OnShowHistoryFolder_Command = Command.Async(async ct => await model.OnShowHistoryFolder());
            OnClearSelections_Command = Command.Async(async ct => await model.OnClearSelections());
            OnSettings_Command = Command.Async(async ct => await model.OnSettings());
            OnSearch_Command = Command.Async(async ct => await model.OnSearch());
            OnStats_Command = Command.Async(async ct => await model.OnStats());
            OnPrompt_Command = Command.Async(async ct => await model.OnPrompt());
            OnParallel_Command = Command.Async(async ct => await model.OnParallel());
            OnLogRequest_Command = Command.Async(async ct => await model.OnLogRequest());
            OnLogOutput_Command = Command.Async(async ct => await model.OnLogOutput());
            OnLogStats_Command = Command.Async(async ct => await model.OnLogStats());
            OnShowLogsFolder_Command = Command.Async(async ct => await model.OnShowLogsFolder());
            OnPrep_Command = Command.Async(async ct => await model.OnPrep());
            OnSuggest_Command = Command.Async(async ct => await model.OnSuggest());
            OnSend_Command = Command.Async(async ct => await model.OnSend());
            OnSymbols_Command = Command.Async(async ct => await model.OnSymbols());
            OnBack_Command = Command.Async(async ct => await model.OnBack());
            OnNext_Command = Command.Async(async ct => await model.OnNext());
            OnBuild_Command = Command.Async(async ct => await model.OnBuild());
        }
        #endregion
    }
}
