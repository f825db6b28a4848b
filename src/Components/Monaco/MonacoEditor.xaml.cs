using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using TeldeLia.Components.Monaco.MonacoHandler;
using Uno.Extensions;

namespace TeldeLia.Components.Monaco;

/// <summary>
/// The workspace editor: one Monaco code editor in a WebView2. The bindable properties reach the
/// page when they change once it has reported EVENT_EDITOR_LOADED, and all at once at that moment.
/// MonacoRequestEditor is this editor with word wrap always on.
/// </summary>
public partial class MonacoEditor : UserControl, IMonacoCore
{
    private const string HTML_LAUNCH_FILE = "http://appassets/monaco-editor/index.html";

    public event EventHandler? MonacoEditorLoaded;

    /// <summary>
    /// Set when the page reports EVENT_EDITOR_LOADED, that is when its editor exists.
    /// </summary>
    public bool LoadCompleted { get; set; }

    public event EventHandler? MonacoEditorSaved;

    public IDispatcher UIThreadDispatcher { get; set; }

    public event EventHandler? EditorContentChanged;

    public static readonly DependencyProperty EditorLanguageProperty = Register(nameof(EditorLanguage), "plaintext");
    public string EditorLanguage { get => (string)GetValue(EditorLanguageProperty); set => SetValue(EditorLanguageProperty, value); }

    public static readonly DependencyProperty EditorContentProperty = Register(nameof(EditorContent), string.Empty);
    public string EditorContent { get => (string)GetValue(EditorContentProperty); set => SetValue(EditorContentProperty, value); }

    public static readonly DependencyProperty EditorReadOnlyProperty = Register(nameof(EditorReadOnly), false);
    public bool EditorReadOnly { get => (bool)GetValue(EditorReadOnlyProperty); set => SetValue(EditorReadOnlyProperty, value); }

    public static readonly DependencyProperty EditorThemeProperty = Register(nameof(EditorTheme), "vs");
    public string EditorTheme { get => (string)GetValue(EditorThemeProperty); set => SetValue(EditorThemeProperty, value); }

    public static readonly DependencyProperty EditorFontSizeProperty = Register(nameof(EditorFontSize), 14);
    public int EditorFontSize { get => (int)GetValue(EditorFontSizeProperty); set => SetValue(EditorFontSizeProperty, value); }

    public static readonly DependencyProperty EditorTabSpacesProperty = Register(nameof(EditorTabSpaces), 4);
    public int EditorTabSpaces { get => (int)GetValue(EditorTabSpacesProperty); set => SetValue(EditorTabSpacesProperty, value); }

    private static DependencyProperty Register<T>(string name, T defaultValue) =>
        DependencyProperty.Register(name, typeof(T), typeof(MonacoEditor),
            new PropertyMetadata(defaultValue, (d, e) => ((MonacoEditor)d).OnEditorPropertyChanged(e.Property)));

    private bool _wordWrap;

    // Set while EditorContent takes the page's own text, which must not be sent back to it.
    private bool _contentFromPage;

    private readonly Dictionary<Type, IMonacoHandler> _handlers = new();

    // Set where the WebView2 engine can't be created: the box that stands in for the page.
    private MonacoTextStandIn? _standIn;

    public MonacoEditor() : this(wordWrap: false)
    {
    }

    protected MonacoEditor(bool wordWrap)
    {
        _wordWrap = wordWrap;
        this.InitializeComponent();
        Loaded += MonacoEditorParentView_Loaded;
    }

    private async void MonacoEditorParentView_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded fires again when the control is re-added to the tree; the web view is set up once.
        Loaded -= MonacoEditorParentView_Loaded;
        try
        {
            // WebView2 needs a writable user data folder, and the temp path supplies one.
            var env = await CoreWebView2Environment.CreateWithOptionsAsync(null, Path.GetTempPath(), null);
            await MonacoEditorWebView.EnsureCoreWebView2Async(env);
        }
        catch (NotImplementedException)
        {
            _standIn = new MonacoTextStandIn(MonacoEditorWebView, OnContentChanged);
            ProcessMonacoEvents("EVENT_EDITOR_LOADED");
            return;
        }

        MonacoEditorWebView.CoreWebView2.SetVirtualHostNameToFolderMapping("appassets", "assets", CoreWebView2HostResourceAccessKind.Allow);

        // Subscribed before Source is set, so EVENT_EDITOR_LOADED cannot be missed.
        MonacoEditorWebView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;

        MonacoEditorWebView.Source = new Uri(HTML_LAUNCH_FILE);
    }

    private void CoreWebView2_WebMessageReceived(CoreWebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        ProcessMonacoEvents(args.TryGetWebMessageAsString());
    }

    private async void ProcessMonacoEvents(string monacoEvent)
    {
        switch (monacoEvent)
        {
            case "EVENT_EDITOR_LOADED":
                LoadCompleted = true;
                // One script, so that calls made by the Loaded subscribers come after it.
                await ExecuteEditorScriptAsync(MonacoEditorScripts.Language(EditorLanguage) + OptionsScript() + MonacoEditorScripts.Content(EditorContent));
                MonacoEditorLoaded?.Invoke(this, EventArgs.Empty);
                break;
            case "EVENT_EDITOR_CONTENT_CHANGED":
                OnContentChanged();
                break;
            case "EVENT_EDITOR_SAVE":
                MonacoEditorSaved?.Invoke(this, EventArgs.Empty);
                break;
            // Unknown messages, and null, are ignored.
            default:
                break;
        }
    }

    private async void OnEditorPropertyChanged(DependencyProperty property)
    {
        // Before the page is loaded the values wait; EVENT_EDITOR_LOADED sends them.
        if (!LoadCompleted || _contentFromPage)
        {
            return;
        }
        if (property == EditorContentProperty)
        {
            await ExecuteEditorScriptAsync(MonacoEditorScripts.Content(EditorContent));
        }
        else if (property == EditorLanguageProperty)
        {
            await ExecuteEditorScriptAsync(MonacoEditorScripts.Language(EditorLanguage));
        }
        else
        {
            await ExecuteEditorScriptAsync(OptionsScript());
        }
    }

    private string OptionsScript() =>
        MonacoEditorScripts.Options(EditorReadOnly, _wordWrap, EditorFontSize, EditorTabSpaces, EditorTheme);

    /// <summary>
    /// The page reports only the user's edits. EditorContent takes the new text, so setting the
    /// earlier text again still reaches the page.
    /// </summary>
    private async void OnContentChanged()
    {
        var content = await GetModifiedContentAsync();
        _contentFromPage = true;
        EditorContent = content;
        _contentFromPage = false;

        EditorContentChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// This raises the event without re-reading the content.
    /// </summary>
    public void TriggerEditorContentChanged()
    {
        EditorContentChanged?.Invoke(this, EventArgs.Empty);
    }

    public async Task<string> GetModifiedContentAsync()
    {
        return _standIn?.Text ?? MonacoEditorScripts.DecodeText(await ExecuteEditorScriptAsync(MonacoEditorScripts.GetValue));
    }

    public void SetEditorReadOnly(bool readOnly)
    {
        EditorReadOnly = readOnly;
    }

    public async void SetWordWrap(bool wordWrap)
    {
        _wordWrap = wordWrap;
        if (LoadCompleted)
        {
            await ExecuteEditorScriptAsync(OptionsScript());
        }
    }

    /// <summary>
    /// Marks each occurrence of the text (case-insensitive) and scrolls to the first one; an empty
    /// text clears the marks.
    /// </summary>
    public async Task HighlightText(string text)
    {
        await ExecuteEditorScriptAsync($"highlightText({System.Text.Json.JsonSerializer.Serialize(text ?? string.Empty)});");
    }

    public async Task ScrollToBottom()
    {
        await ExecuteEditorScriptAsync("scrollToBottom();");
    }

    /// <summary>
    /// Each handler type is created once per editor, on first use, with this editor's WebView.
    /// </summary>
    public T GetHandler<T>() where T : IMonacoHandler, new()
    {
        if (!_handlers.TryGetValue(typeof(T), out var handler))
        {
            handler = new T { WebView = MonacoEditorWebView };
            _handlers[typeof(T)] = handler;
        }
        return (T)handler;
    }

    /// <summary>
    /// If the script fails, it is retried once through UIThreadDispatcher, and only when that
    /// dispatcher is set. Otherwise the result stays "".
    /// </summary>
    public async Task<string> ExecuteEditorScriptAsync(string command)
    {
        // No script runs without the engine: the box shows the text, read-only and word wrap instead.
        if (_standIn != null)
        {
            _standIn.Text = EditorContent;
            _standIn.SetOptions(EditorReadOnly, _wordWrap);
            return string.Empty;
        }
        var result = "";
        try
        {
            result = await MonacoEditorWebView.ExecuteScriptAsync(command);
        }
        catch (Exception ex)
        {
            this.Log().LogDebug("Error ExecuteScriptAsync: {ex}", ex);
            if (UIThreadDispatcher != null)
            {
                result = await UIThreadDispatcher.ExecuteAsync(async ct => await MonacoEditorWebView.ExecuteScriptAsync(command));
            }
        }

        return result;
    }
}
