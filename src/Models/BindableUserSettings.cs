#pragma warning disable CS8669
namespace TeldeLia.Models
{
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_1","1")]
    public  sealed class BindableUserSettings : global::Uno.Extensions.Reactive.Bindings.Bindable<global::TeldeLia.Models.UserSettings>
    {
        /// <summary>
        /// Fourteen readonly child bindables hold the color settings, one per setting. Each is
        /// assigned once in the constructor and never reassigned, so the matching public property
        /// always forwards to the same instance. Nullable&lt;Color&gt; lets a color be absent, and
        /// the getter yields null both when the member itself is null and when the whole settings
        /// record is null.
        /// </summary>
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _backgroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _unchangedCodeColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _insertedCodeColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _removedCodeColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _menuBarBackgroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _menuBarForegroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _buttonBarBackgroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _buttonBarForegroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _statusBarBackgroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _statusBarForegroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _mainWindowBackgroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _mainWindowForegroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _fileTreeBackgroundColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>> _fileTreeForegroundColor;
        /// <summary>
        /// ButtonIconColor is typed as a string, unlike the fourteen Nullable&lt;Color&gt; fields
        /// above. It is passed through as text, and this class does no conversion or parsing of it.
        /// </summary>
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _buttonIconColor;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _theme;
        /// <summary>
        /// The child holds a reference to a mutable HashSet. Replacing the set goes through
        /// SetValue and produces a new record. Adding or removing entries on the set returned by
        /// the getter changes that object in place and does not pass through any setter in this
        /// class.
        /// </summary>
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.HashSet<string>> _textFileExtensions;
        /// <summary>
        /// Unlike every other field, this one is a nested BindableLLMModel rather than a plain
        /// Bindable, so the selected model is exposed as an object with its own bindable members
        /// instead of as a single value.
        /// </summary>
        private readonly global::TeldeLia.Models.BindableLLMModel _selectedLLMModel;
        /// <summary>
        /// These four fields carry key names as plain strings; this class only stores and forwards
        /// them and never looks anything up with them.
        /// </summary>
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _openAiKeyName;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _openRouterKeyName;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _anthropicKeyName;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _groqKeyName;
        /// <summary>
        /// Path settings are plain strings; nothing here checks that a path exists or is well
        /// formed, so an empty or null path is stored as given.
        /// </summary>
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _localRootPath;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _inputHistoryPath;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _outputHistoryPath;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _statHistoryPath;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _compileFilePath;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _runFilePath;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _rulesFilePath;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _promptKickersFilePath;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _encoding;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _editorTheme;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _diffEditorTheme;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _requestEditorTheme;
        /// <summary>
        /// Value-typed settings use Bindable&lt;int&gt;, Bindable&lt;double&gt; or
        /// Bindable&lt;bool&gt;. Their getters cannot return null, so each read substitutes a fixed
        /// fallback when the record is absent, as set up in the constructor.
        /// </summary>
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _tabSpaces;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _fontSize;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _diffEditorLayout;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _iconSize;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _syntaxHighlightStyle;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _commentPrefix;
        /// <summary>
        /// The field name keeps the member name LLMTemperature with only its first letter lowered,
        /// which is why it reads as _lLMTemperature.
        /// </summary>
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<double> _lLMTemperature;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _reserved;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _requestText;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _ignorePatterns;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _tokenNotice;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _suggestMode;
        /// <summary>
        /// Three boolean settings; when the settings record is null each reads as false, so a
        /// missing record and an explicit false look the same to a caller.
        /// </summary>
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showNextStep;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _loggingErrors;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _playToneOnFinish;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<int> _maxNumberOfLLMCalls;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _lastSnapshotName;
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _defaultProjectPath;
        /// <summary>
        /// Passes the parent's property info and true to the Bindable base, then creates every
        /// child. This must happen here because all child fields are readonly. No child's getter or
        /// setter refers to another child, so the order of these assignments has no effect on
        /// behavior.
        /// </summary>
        public BindableUserSettings(global::Uno.Extensions.Reactive.Bindings.BindablePropertyInfo<global::TeldeLia.Models.UserSettings> property) : base(property, true)
        {
            // Each child follows one pattern: a name string equal to the member name, a getter,
            // and a setter. The setter takes the current record (or a fresh default when it is
            // null) and returns a copy via a with expression. Example: the record R has
            // BackgroundColor null, and the property is set to a color c. The setter returns R
            // with { BackgroundColor = c }, a new record in which every other member keeps R's
            // value, while R itself is left unchanged.
            this._backgroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("BackgroundColor", (userSettings) => userSettings?.BackgroundColor, (userSettings, backgroundColor) => (userSettings ?? CreateDefault()) with { BackgroundColor =  backgroundColor }));
            this._unchangedCodeColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("UnchangedCodeColor", (userSettings) => userSettings?.UnchangedCodeColor, (userSettings, unchangedCodeColor) => (userSettings ?? CreateDefault()) with { UnchangedCodeColor =  unchangedCodeColor }));
            this._insertedCodeColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("InsertedCodeColor", (userSettings) => userSettings?.InsertedCodeColor, (userSettings, insertedCodeColor) => (userSettings ?? CreateDefault()) with { InsertedCodeColor =  insertedCodeColor }));
            this._removedCodeColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("RemovedCodeColor", (userSettings) => userSettings?.RemovedCodeColor, (userSettings, removedCodeColor) => (userSettings ?? CreateDefault()) with { RemovedCodeColor =  removedCodeColor }));
            this._menuBarBackgroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("MenuBarBackgroundColor", (userSettings) => userSettings?.MenuBarBackgroundColor, (userSettings, menuBarBackgroundColor) => (userSettings ?? CreateDefault()) with { MenuBarBackgroundColor =  menuBarBackgroundColor }));
            this._menuBarForegroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("MenuBarForegroundColor", (userSettings) => userSettings?.MenuBarForegroundColor, (userSettings, menuBarForegroundColor) => (userSettings ?? CreateDefault()) with { MenuBarForegroundColor =  menuBarForegroundColor }));
            this._buttonBarBackgroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("ButtonBarBackgroundColor", (userSettings) => userSettings?.ButtonBarBackgroundColor, (userSettings, buttonBarBackgroundColor) => (userSettings ?? CreateDefault()) with { ButtonBarBackgroundColor =  buttonBarBackgroundColor }));
            this._buttonBarForegroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("ButtonBarForegroundColor", (userSettings) => userSettings?.ButtonBarForegroundColor, (userSettings, buttonBarForegroundColor) => (userSettings ?? CreateDefault()) with { ButtonBarForegroundColor =  buttonBarForegroundColor }));
            this._statusBarBackgroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("StatusBarBackgroundColor", (userSettings) => userSettings?.StatusBarBackgroundColor, (userSettings, statusBarBackgroundColor) => (userSettings ?? CreateDefault()) with { StatusBarBackgroundColor =  statusBarBackgroundColor }));
            this._statusBarForegroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("StatusBarForegroundColor", (userSettings) => userSettings?.StatusBarForegroundColor, (userSettings, statusBarForegroundColor) => (userSettings ?? CreateDefault()) with { StatusBarForegroundColor =  statusBarForegroundColor }));
            this._mainWindowBackgroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("MainWindowBackgroundColor", (userSettings) => userSettings?.MainWindowBackgroundColor, (userSettings, mainWindowBackgroundColor) => (userSettings ?? CreateDefault()) with { MainWindowBackgroundColor =  mainWindowBackgroundColor }));
            this._mainWindowForegroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("MainWindowForegroundColor", (userSettings) => userSettings?.MainWindowForegroundColor, (userSettings, mainWindowForegroundColor) => (userSettings ?? CreateDefault()) with { MainWindowForegroundColor =  mainWindowForegroundColor }));
            this._fileTreeBackgroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("FileTreeBackgroundColor", (userSettings) => userSettings?.FileTreeBackgroundColor, (userSettings, fileTreeBackgroundColor) => (userSettings ?? CreateDefault()) with { FileTreeBackgroundColor =  fileTreeBackgroundColor }));
            this._fileTreeForegroundColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::Windows.UI.Color>>(base.Property<global::System.Nullable<global::Windows.UI.Color>>("FileTreeForegroundColor", (userSettings) => userSettings?.FileTreeForegroundColor, (userSettings, fileTreeForegroundColor) => (userSettings ?? CreateDefault()) with { FileTreeForegroundColor =  fileTreeForegroundColor }));
            // For string members the getter returns null when the record is null. No default
            // string is substituted on read, so callers binding to this text must handle null.
            this._buttonIconColor = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("ButtonIconColor", (userSettings) => userSettings?.ButtonIconColor, (userSettings, buttonIconColor) => (userSettings ?? CreateDefault()) with { ButtonIconColor =  buttonIconColor }));
            this._theme = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("Theme", (userSettings) => userSettings?.Theme, (userSettings, theme) => (userSettings ?? CreateDefault()) with { Theme =  theme }));
            // The with expression copies member values one by one, so the new record refers to the
            // very same HashSet object passed in. Two records produced this way can share one set.
            this._textFileExtensions = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.HashSet<string>>(base.Property<global::System.Collections.Generic.HashSet<string>>("TextFileExtensions", (userSettings) => userSettings?.TextFileExtensions, (userSettings, textFileExtensions) => (userSettings ?? CreateDefault()) with { TextFileExtensions =  textFileExtensions }));
            // Builds the nested bindable from base.Property<LLMModel> with the same getter and
            // setter pattern. A null record or a null SelectedLLMModel member both make the getter
            // yield null.
            this._selectedLLMModel = new global::TeldeLia.Models.BindableLLMModel(base.Property<global::TeldeLia.Models.LLMModel>("SelectedLLMModel", (userSettings) => userSettings?.SelectedLLMModel, (userSettings, selectedLLMModel) => (userSettings ?? CreateDefault()) with { SelectedLLMModel =  selectedLLMModel }));
            // Each key-name child follows the string pattern: null on a missing record, and a
            // record copy with that one member replaced on write.
            this._openAiKeyName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("OpenAiKeyName", (userSettings) => userSettings?.OpenAiKeyName, (userSettings, openAiKeyName) => (userSettings ?? CreateDefault()) with { OpenAiKeyName =  openAiKeyName }));
            this._openRouterKeyName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("OpenRouterKeyName", (userSettings) => userSettings?.OpenRouterKeyName, (userSettings, openRouterKeyName) => (userSettings ?? CreateDefault()) with { OpenRouterKeyName =  openRouterKeyName }));
            this._anthropicKeyName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("AnthropicKeyName", (userSettings) => userSettings?.AnthropicKeyName, (userSettings, anthropicKeyName) => (userSettings ?? CreateDefault()) with { AnthropicKeyName =  anthropicKeyName }));
            this._groqKeyName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("GroqKeyName", (userSettings) => userSettings?.GroqKeyName, (userSettings, groqKeyName) => (userSettings ?? CreateDefault()) with { GroqKeyName =  groqKeyName }));
            // The path children are built the same way. A write on a null parent first creates a
            // new UserSettings, so the first path set can bring a record into being with all other
            // members at their constructor values.
            this._localRootPath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("LocalRootPath", (userSettings) => userSettings?.LocalRootPath, (userSettings, localRootPath) => (userSettings ?? CreateDefault()) with { LocalRootPath =  localRootPath }));
            this._inputHistoryPath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("InputHistoryPath", (userSettings) => userSettings?.InputHistoryPath, (userSettings, inputHistoryPath) => (userSettings ?? CreateDefault()) with { InputHistoryPath =  inputHistoryPath }));
            this._outputHistoryPath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("OutputHistoryPath", (userSettings) => userSettings?.OutputHistoryPath, (userSettings, outputHistoryPath) => (userSettings ?? CreateDefault()) with { OutputHistoryPath =  outputHistoryPath }));
            this._statHistoryPath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("StatHistoryPath", (userSettings) => userSettings?.StatHistoryPath, (userSettings, statHistoryPath) => (userSettings ?? CreateDefault()) with { StatHistoryPath =  statHistoryPath }));
            this._compileFilePath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("CompileFilePath", (userSettings) => userSettings?.CompileFilePath, (userSettings, compileFilePath) => (userSettings ?? CreateDefault()) with { CompileFilePath =  compileFilePath }));
            this._runFilePath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("RunFilePath", (userSettings) => userSettings?.RunFilePath, (userSettings, runFilePath) => (userSettings ?? CreateDefault()) with { RunFilePath =  runFilePath }));
            this._rulesFilePath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("RulesFilePath", (userSettings) => userSettings?.RulesFilePath, (userSettings, rulesFilePath) => (userSettings ?? CreateDefault()) with { RulesFilePath =  rulesFilePath }));
            this._promptKickersFilePath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("PromptKickersFilePath", (userSettings) => userSettings?.PromptKickersFilePath, (userSettings, promptKickersFilePath) => (userSettings ?? CreateDefault()) with { PromptKickersFilePath =  promptKickersFilePath }));
            // Encoding is kept as a name string; this class does not turn it into an encoding
            // object, so an unknown name is stored without complaint.
            this._encoding = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("Encoding", (userSettings) => userSettings?.Encoding, (userSettings, encoding) => (userSettings ?? CreateDefault()) with { Encoding =  encoding }));
            this._editorTheme = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("EditorTheme", (userSettings) => userSettings?.EditorTheme, (userSettings, editorTheme) => (userSettings ?? CreateDefault()) with { EditorTheme =  editorTheme }));
            this._diffEditorTheme = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("DiffEditorTheme", (userSettings) => userSettings?.DiffEditorTheme, (userSettings, diffEditorTheme) => (userSettings ?? CreateDefault()) with { DiffEditorTheme =  diffEditorTheme }));
            this._requestEditorTheme = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("RequestEditorTheme", (userSettings) => userSettings?.RequestEditorTheme, (userSettings, requestEditorTheme) => (userSettings ?? CreateDefault()) with { RequestEditorTheme =  requestEditorTheme }));
            // userSettings?.TabSpaces has type int?, so ?? 0 is required to get back to int.
            // Example: a null record reads as 0, and a record with TabSpaces 4 reads as 4. A
            // stored 0 and a missing record are therefore indistinguishable on read.
            this._tabSpaces = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("TabSpaces", (userSettings) => userSettings?.TabSpaces ?? 0, (userSettings, tabSpaces) => (userSettings ?? CreateDefault()) with { TabSpaces =  tabSpaces }));
            // FontSize uses the same int fallback, so a null record shows a font size of 0 rather
            // than any value from a default record.
            this._fontSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("FontSize", (userSettings) => userSettings?.FontSize ?? 0, (userSettings, fontSize) => (userSettings ?? CreateDefault()) with { FontSize =  fontSize }));
            this._diffEditorLayout = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("DiffEditorLayout", (userSettings) => userSettings?.DiffEditorLayout, (userSettings, diffEditorLayout) => (userSettings ?? CreateDefault()) with { DiffEditorLayout =  diffEditorLayout }));
            // IconSize reads 0 on a null record; CreateDefault is only called on writes, never on
            // reads.
            this._iconSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("IconSize", (userSettings) => userSettings?.IconSize ?? 0, (userSettings, iconSize) => (userSettings ?? CreateDefault()) with { IconSize =  iconSize }));
            this._syntaxHighlightStyle = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("SyntaxHighlightStyle", (userSettings) => userSettings?.SyntaxHighlightStyle, (userSettings, syntaxHighlightStyle) => (userSettings ?? CreateDefault()) with { SyntaxHighlightStyle =  syntaxHighlightStyle }));
            this._commentPrefix = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("CommentPrefix", (userSettings) => userSettings?.CommentPrefix, (userSettings, commentPrefix) => (userSettings ?? CreateDefault()) with { CommentPrefix =  commentPrefix }));
            // The double fallback is 0d. Example: a null record reads LLMTemperature as 0.0, and a
            // record holding 0.7 reads 0.7. No range is enforced on write, so any double value is
            // copied into the record.
            this._lLMTemperature = new global::Uno.Extensions.Reactive.Bindings.Bindable<double>(base.Property<double>("LLMTemperature", (userSettings) => userSettings?.LLMTemperature ?? 0d, (userSettings, lLMTemperature) => (userSettings ?? CreateDefault()) with { LLMTemperature =  lLMTemperature }));
            // A string setting like the others: null on a missing record, copied into a new record
            // on write.
            this._reserved = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("Reserved", (userSettings) => userSettings?.Reserved, (userSettings, reserved) => (userSettings ?? CreateDefault()) with { Reserved =  reserved }));
            this._requestText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("RequestText", (userSettings) => userSettings?.RequestText, (userSettings, requestText) => (userSettings ?? CreateDefault()) with { RequestText =  requestText }));
            this._ignorePatterns = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("IgnorePatterns", (userSettings) => userSettings?.IgnorePatterns, (userSettings, ignorePatterns) => (userSettings ?? CreateDefault()) with { IgnorePatterns =  ignorePatterns }));
            // TokenNotice also falls back to 0 on a null record, and negative values are stored as
            // given because the setter does no checks.
            this._tokenNotice = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("TokenNotice", (userSettings) => userSettings?.TokenNotice ?? 0, (userSettings, tokenNotice) => (userSettings ?? CreateDefault()) with { TokenNotice =  tokenNotice }));
            this._suggestMode = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("SuggestMode", (userSettings) => userSettings?.SuggestMode, (userSettings, suggestMode) => (userSettings ?? CreateDefault()) with { SuggestMode =  suggestMode }));
            // bool? from the null-conditional access is collapsed with ?? false, so reading a null
            // record gives false.
            this._showNextStep = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>("ShowNextStep", (userSettings) => userSettings?.ShowNextStep ?? false, (userSettings, showNextStep) => (userSettings ?? CreateDefault()) with { ShowNextStep =  showNextStep }));
            this._loggingErrors = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>("LoggingErrors", (userSettings) => userSettings?.LoggingErrors ?? false, (userSettings, loggingErrors) => (userSettings ?? CreateDefault()) with { LoggingErrors =  loggingErrors }));
            this._playToneOnFinish = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>("PlayToneOnFinish", (userSettings) => userSettings?.PlayToneOnFinish ?? false, (userSettings, playToneOnFinish) => (userSettings ?? CreateDefault()) with { PlayToneOnFinish =  playToneOnFinish }));
            // MaxNumberOfLLMCalls reads 0 on a null record. The setter copies any int, including
            // zero or negatives, into the record without a range check.
            this._maxNumberOfLLMCalls = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>("MaxNumberOfLLMCalls", (userSettings) => userSettings?.MaxNumberOfLLMCalls ?? 0, (userSettings, maxNumberOfLLMCalls) => (userSettings ?? CreateDefault()) with { MaxNumberOfLLMCalls =  maxNumberOfLLMCalls }));
            this._lastSnapshotName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("LastSnapshotName", (userSettings) => userSettings?.LastSnapshotName, (userSettings, lastSnapshotName) => (userSettings ?? CreateDefault()) with { LastSnapshotName =  lastSnapshotName }));
            // This is the last child created. Once this line runs, every forwarding property below
            // has a non-null field to use.
            this._defaultProjectPath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(base.Property<string>("DefaultProjectPath", (userSettings) => userSettings?.DefaultProjectPath, (userSettings, defaultProjectPath) => (userSettings ?? CreateDefault()) with { DefaultProjectPath =  defaultProjectPath }));
        }

        /// <summary>
        /// Called only from the child setters, when the parent record is null at write time. It
        /// returns a new instance on every call, so two writes on a null parent never share one
        /// default object. The member values come from the parameterless UserSettings constructor.
        /// </summary>
        private static global::TeldeLia.Models.UserSettings CreateDefault()
        {
            return new global::TeldeLia.Models.UserSettings();
        }

        /// <summary>
        /// Gets or replaces the whole record through the base bindable. Each child's getter takes
        /// the record as its input, so after Value is replaced the individual properties report the
        /// new record's members.
        /// </summary>
        public global::TeldeLia.Models.UserSettings Value
        {
            get => base.GetValue();
            set => base.SetValue(value);
        }

        /// <summary>
        /// Forwards to the child bindable. Assigning null stores an absent color, which the getter
        /// then returns unchanged.
        /// </summary>
        public global::System.Nullable<global::Windows.UI.Color> BackgroundColor
        {
            get => this._backgroundColor.GetValue();
            set => this._backgroundColor.SetValue(value);
        }

        /// <summary>
        /// The remaining color properties forward the same way, each to its own child. No property
        /// touches another's field, so changing one color leaves the others as they are.
        /// </summary>
        public global::System.Nullable<global::Windows.UI.Color> UnchangedCodeColor
        {
            get => this._unchangedCodeColor.GetValue();
            set => this._unchangedCodeColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> InsertedCodeColor
        {
            get => this._insertedCodeColor.GetValue();
            set => this._insertedCodeColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> RemovedCodeColor
        {
            get => this._removedCodeColor.GetValue();
            set => this._removedCodeColor.SetValue(value);
        }

        /// <summary>
        /// Background and foreground colors for each area are independent children; setting one
        /// does not derive or adjust the other.
        /// </summary>
        public global::System.Nullable<global::Windows.UI.Color> MenuBarBackgroundColor
        {
            get => this._menuBarBackgroundColor.GetValue();
            set => this._menuBarBackgroundColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> MenuBarForegroundColor
        {
            get => this._menuBarForegroundColor.GetValue();
            set => this._menuBarForegroundColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> ButtonBarBackgroundColor
        {
            get => this._buttonBarBackgroundColor.GetValue();
            set => this._buttonBarBackgroundColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> ButtonBarForegroundColor
        {
            get => this._buttonBarForegroundColor.GetValue();
            set => this._buttonBarForegroundColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> StatusBarBackgroundColor
        {
            get => this._statusBarBackgroundColor.GetValue();
            set => this._statusBarBackgroundColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> StatusBarForegroundColor
        {
            get => this._statusBarForegroundColor.GetValue();
            set => this._statusBarForegroundColor.SetValue(value);
        }

        /// <summary>
        /// Same forwarding as the other colors; a read on a null record yields null here as well.
        /// </summary>
        public global::System.Nullable<global::Windows.UI.Color> MainWindowBackgroundColor
        {
            get => this._mainWindowBackgroundColor.GetValue();
            set => this._mainWindowBackgroundColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> MainWindowForegroundColor
        {
            get => this._mainWindowForegroundColor.GetValue();
            set => this._mainWindowForegroundColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> FileTreeBackgroundColor
        {
            get => this._fileTreeBackgroundColor.GetValue();
            set => this._fileTreeBackgroundColor.SetValue(value);
        }

        public global::System.Nullable<global::Windows.UI.Color> FileTreeForegroundColor
        {
            get => this._fileTreeForegroundColor.GetValue();
            set => this._fileTreeForegroundColor.SetValue(value);
        }

        /// <summary>
        /// Forwards text to the string child; a null record reads as null.
        /// </summary>
        public string ButtonIconColor
        {
            get => this._buttonIconColor.GetValue();
            set => this._buttonIconColor.SetValue(value);
        }

        /// <summary>
        /// Theme is held as a string and stored exactly as assigned, with no check against a set of
        /// allowed names.
        /// </summary>
        public string Theme
        {
            get => this._theme.GetValue();
            set => this._theme.SetValue(value);
        }

        /// <summary>
        /// Returns the set held by the current record, or null when the record is null. Replacing
        /// it with a new set creates a new record, while editing the returned set in place does
        /// not.
        /// </summary>
        public global::System.Collections.Generic.HashSet<string> TextFileExtensions
        {
            get => this._textFileExtensions.GetValue();
            set => this._textFileExtensions.SetValue(value);
        }

        /// <summary>
        /// Get-only: this returns the same nested instance for the life of this object. A different
        /// model is not assigned here; it changes through the nested object's own members or by
        /// replacing Value.
        /// </summary>
        public global::TeldeLia.Models.BindableLLMModel SelectedLLMModel => this._selectedLLMModel;

        /// <summary>
        /// The four key-name properties forward text to their children and do nothing else with it.
        /// </summary>
        public string OpenAiKeyName
        {
            get => this._openAiKeyName.GetValue();
            set => this._openAiKeyName.SetValue(value);
        }

        public string OpenRouterKeyName
        {
            get => this._openRouterKeyName.GetValue();
            set => this._openRouterKeyName.SetValue(value);
        }

        public string AnthropicKeyName
        {
            get => this._anthropicKeyName.GetValue();
            set => this._anthropicKeyName.SetValue(value);
        }

        public string GroqKeyName
        {
            get => this._groqKeyName.GetValue();
            set => this._groqKeyName.SetValue(value);
        }

        /// <summary>
        /// The path properties forward strings unchanged. A relative or empty path is stored as
        /// written.
        /// </summary>
        public string LocalRootPath
        {
            get => this._localRootPath.GetValue();
            set => this._localRootPath.SetValue(value);
        }

        public string InputHistoryPath
        {
            get => this._inputHistoryPath.GetValue();
            set => this._inputHistoryPath.SetValue(value);
        }

        public string OutputHistoryPath
        {
            get => this._outputHistoryPath.GetValue();
            set => this._outputHistoryPath.SetValue(value);
        }

        public string StatHistoryPath
        {
            get => this._statHistoryPath.GetValue();
            set => this._statHistoryPath.SetValue(value);
        }

        /// <summary>
        /// File path settings, forwarded like the other paths with no existence check.
        /// </summary>
        public string CompileFilePath
        {
            get => this._compileFilePath.GetValue();
            set => this._compileFilePath.SetValue(value);
        }

        public string RunFilePath
        {
            get => this._runFilePath.GetValue();
            set => this._runFilePath.SetValue(value);
        }

        public string RulesFilePath
        {
            get => this._rulesFilePath.GetValue();
            set => this._rulesFilePath.SetValue(value);
        }

        public string PromptKickersFilePath
        {
            get => this._promptKickersFilePath.GetValue();
            set => this._promptKickersFilePath.SetValue(value);
        }

        /// <summary>
        /// Forwards the encoding name as text; converting it to an encoding object is left to its
        /// users.
        /// </summary>
        public string Encoding
        {
            get => this._encoding.GetValue();
            set => this._encoding.SetValue(value);
        }

        /// <summary>
        /// The three editor theme properties are separate children, so each editor's theme can
        /// differ.
        /// </summary>
        public string EditorTheme
        {
            get => this._editorTheme.GetValue();
            set => this._editorTheme.SetValue(value);
        }

        public string DiffEditorTheme
        {
            get => this._diffEditorTheme.GetValue();
            set => this._diffEditorTheme.SetValue(value);
        }

        public string RequestEditorTheme
        {
            get => this._requestEditorTheme.GetValue();
            set => this._requestEditorTheme.SetValue(value);
        }

        /// <summary>
        /// Reads 0 when the record is null, as set in the constructor. Writing any int, including
        /// 0, is copied into a new record.
        /// </summary>
        public int TabSpaces
        {
            get => this._tabSpaces.GetValue();
            set => this._tabSpaces.SetValue(value);
        }

        /// <summary>
        /// Same int forwarding as TabSpaces, with 0 on a null record.
        /// </summary>
        public int FontSize
        {
            get => this._fontSize.GetValue();
            set => this._fontSize.SetValue(value);
        }

        public string DiffEditorLayout
        {
            get => this._diffEditorLayout.GetValue();
            set => this._diffEditorLayout.SetValue(value);
        }

        /// <summary>
        /// Same int forwarding, with no bounds applied on write.
        /// </summary>
        public int IconSize
        {
            get => this._iconSize.GetValue();
            set => this._iconSize.SetValue(value);
        }

        public string SyntaxHighlightStyle
        {
            get => this._syntaxHighlightStyle.GetValue();
            set => this._syntaxHighlightStyle.SetValue(value);
        }

        public string CommentPrefix
        {
            get => this._commentPrefix.GetValue();
            set => this._commentPrefix.SetValue(value);
        }

        /// <summary>
        /// Forwards the double; 0.0 on a null record.
        /// </summary>
        public double LLMTemperature
        {
            get => this._lLMTemperature.GetValue();
            set => this._lLMTemperature.SetValue(value);
        }

        /// <summary>
        /// Forwards a plain string, like the other string settings.
        /// </summary>
        public string Reserved
        {
            get => this._reserved.GetValue();
            set => this._reserved.SetValue(value);
        }

        /// <summary>
        /// Forwards the text as one string. Each write makes a new record holding the whole new
        /// text.
        /// </summary>
        public string RequestText
        {
            get => this._requestText.GetValue();
            set => this._requestText.SetValue(value);
        }

        /// <summary>
        /// The patterns are held as one string; this class does not split or parse them.
        /// </summary>
        public string IgnorePatterns
        {
            get => this._ignorePatterns.GetValue();
            set => this._ignorePatterns.SetValue(value);
        }

        /// <summary>
        /// Forwards the int; 0 on a null record.
        /// </summary>
        public int TokenNotice
        {
            get => this._tokenNotice.GetValue();
            set => this._tokenNotice.SetValue(value);
        }

        public string SuggestMode
        {
            get => this._suggestMode.GetValue();
            set => this._suggestMode.SetValue(value);
        }

        /// <summary>
        /// Each boolean property forwards to its child, and reads false when the record is null.
        /// </summary>
        public bool ShowNextStep
        {
            get => this._showNextStep.GetValue();
            set => this._showNextStep.SetValue(value);
        }

        public bool LoggingErrors
        {
            get => this._loggingErrors.GetValue();
            set => this._loggingErrors.SetValue(value);
        }

        public bool PlayToneOnFinish
        {
            get => this._playToneOnFinish.GetValue();
            set => this._playToneOnFinish.SetValue(value);
        }

        /// <summary>
        /// Forwards the int; the constructor's fallback makes a null record read as 0 here.
        /// </summary>
        public int MaxNumberOfLLMCalls
        {
            get => this._maxNumberOfLLMCalls.GetValue();
            set => this._maxNumberOfLLMCalls.SetValue(value);
        }

        /// <summary>
        /// Forwards a string; null on a missing record.
        /// </summary>
        public string LastSnapshotName
        {
            get => this._lastSnapshotName.GetValue();
            set => this._lastSnapshotName.SetValue(value);
        }

        /// <summary>
        /// Last forwarding property; it behaves like the other string settings, with null on read
        /// when no record is present.
        /// </summary>
        public string DefaultProjectPath
        {
            get => this._defaultProjectPath.GetValue();
            set => this._defaultProjectPath.SetValue(value);
        }
    }
}
