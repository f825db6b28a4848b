/*
 * Hosts a Monaco diff editor page in a WebView2 and drives it by running script commands, turning
 * string web messages from the page into the MonacoEditorLoaded, EditorContentChanged and
 * MonacoEditorSaved events. The Loaded handler creates the engine, maps the local assets folder to
 * a virtual host and navigates to the page. Navigation completion then applies the theme and
 * layout and hooks the content listener, and SetModel re-hooks it after loading text. If engine
 * creation throws NotImplementedException, a MonacoTextStandIn box is used instead: scripts are
 * skipped and the modified text is read from the box.
 */
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.Web.WebView2.Core;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Uno.Extensions;
using Windows.Storage;

namespace TeldeLia.Components.Monaco;

public sealed partial class MonacoDiffEditor : UserControl, IMonacoCore
{
    /// <summary>
    /// Resolves through the "appassets" host mapping made in the Loaded handler, so it loads the
    /// page from the local assets folder.
    /// </summary>
    private const string HTML_LAUNCH_FILE = "http://appassets/monaco-editor/index-diff.html";

    public event EventHandler? MonacoEditorLoaded;

    public bool LoadCompleted { get; set; }

    public event EventHandler? MonacoEditorSaved;

    public IDispatcher UIThreadDispatcher { get; set; }

    public static readonly DependencyProperty EditorThemeProperty =
        DependencyProperty.Register(nameof(EditorTheme), typeof(string), typeof(MonacoDiffEditor), new PropertyMetadata(null));


    public string EditorTheme
    {
        // An unset (null) value reads as "vs".
        get { return GetValue(EditorThemeProperty) != null ? (string)GetValue(EditorThemeProperty) : "vs"; }
        // The theme task is not awaited; WebView_NavigationCompleted re-applies the current value
        // after load, so a value set earlier still reaches the page.
        set { SetValue(EditorThemeProperty, value); OnPropertyChanged(); SetThemeAsync(value); }
    }

    public static readonly DependencyProperty EditorLayoutProperty =
        DependencyProperty.Register(nameof(EditorLayout), typeof(string), typeof(MonacoDiffEditor), new PropertyMetadata(null));

    public string EditorLayout
    {
        // An unset (null) value reads as "auto", which SetLayoutAsync maps to automatic
        // side-by-side layout.
        get { return GetValue(EditorLayoutProperty) != null ? (string)GetValue(EditorLayoutProperty) : "auto"; }
        set { SetValue(EditorLayoutProperty, value); OnPropertyChanged(); SetLayoutAsync(value); }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public event EventHandler? EditorContentChanged;

    private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// The text is refreshed before the event is raised, so _modifiedContent holds the new text by
    /// the time subscribers run.
    /// </summary>
    private async void OnContentChanged()
    {
        // Update modified content
        _modifiedContent = await GetModifiedContentAsync();

        // Raise public event (to notify subscribers)
        EditorContentChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Unlike OnContentChanged, this raises the event without re-reading the text.
    /// </summary>
    public void TriggerEditorContentChanged()
    {
        // Raise public event (to notify subscribers)
        EditorContentChanged?.Invoke(this, EventArgs.Empty);
    }

    private string _modifiedContent = string.Empty;

    // Set where the WebView2 engine can't be created: the box that stands in for the page.
    private MonacoTextStandIn? _standIn;

    public async Task<string> GetModifiedContentAsync()
    {
        if (_standIn != null)
        {
            return _standIn.Text;
        }

        string getValueCommand = "modifiedModel.getValue();";
        // The script result comes back JSON-encoded, as a quoted string with backslash escapes;
        // for example, "a\nb" unescapes to a quote, a, newline, b and a quote, and the Substring
        // then drops both quotes.
        var modifiedCode = Regex.Unescape(await ExecuteEditorScriptAsync(getValueCommand));
        // An empty result from a skipped or failed script is shorter than two characters and
        // yields an empty string instead of making Substring throw.
        if (modifiedCode.Length < 2)
        {
            return string.Empty;
        }
        return modifiedCode.Substring(1, modifiedCode.Length - 1 - 1).ReplaceLineEndings();
    }

    public MonacoDiffEditor()
    {
        this.InitializeComponent();
        Loaded += MonacoEditorParentView_Loaded;
        // Subscribed here, before any Source is set, so the first navigation is not missed.
        MonacoDiffEditorWebView.NavigationCompleted += WebView_NavigationCompleted;
    }

    private async void MonacoEditorParentView_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded fires again when the control is re-added to the tree; the web view is set up once.
        Loaded -= MonacoEditorParentView_Loaded;
        try
        {
            // Uses the temp folder for the engine's user data.
            var env = await CoreWebView2Environment.CreateWithOptionsAsync(null, Path.GetTempPath(), null);
            await MonacoDiffEditorWebView.EnsureCoreWebView2Async(env);
        }
        catch (NotImplementedException)
        {
            // The box shows the modified text only; the original is not shown.
            _standIn = new MonacoTextStandIn(MonacoDiffEditorWebView, OnContentChanged);
            // No page posts EVENT_EDITOR_LOADED on this path, so the loaded state and event are
            // produced here.
            LoadCompleted = true;
            ProcessMonacoEvents("EVENT_EDITOR_LOADED");
            return;
        }

        // Must come before the Source is set, or the appassets URL cannot resolve.
        MonacoDiffEditorWebView.CoreWebView2.SetVirtualHostNameToFolderMapping("appassets", "assets", CoreWebView2HostResourceAccessKind.Allow);

        // Subscribed before navigation so the page's loaded message reaches ProcessMonacoEvents.
        MonacoDiffEditorWebView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;

        MonacoDiffEditorWebView.Source = new Uri(HTML_LAUNCH_FILE);
    }

    public async Task SetModel(string originalCode, string modifiedCode, string language)
    {
        // The three values go inside single-quoted JavaScript literals, and the encoding escapes
        // their quotes, backslashes and line breaks so text containing ' cannot end the literal
        // early.
        var encodedOriginalCode = System.Web.HttpUtility.JavaScriptStringEncode(originalCode);
        var encodedModifiedCode = System.Web.HttpUtility.JavaScriptStringEncode(modifiedCode);
        var encodedLanguage = System.Web.HttpUtility.JavaScriptStringEncode(language);

        var command = $"updateModels('{encodedOriginalCode}', '{encodedModifiedCode}', '{encodedLanguage}');";
        await ExecuteEditorScriptAsync(command);
        // Only the modified text is kept for the box; the script call above returns at once on
        // that path.
        _standIn?.Text = modifiedCode;

        // The listener binds to whatever modifiedModel names when it runs, so it is attached again
        // after the models are set.
        await RegisterContentChangingEvent();
    }

    private async void WebView_NavigationCompleted(object sender, object e)
    {
        LoadCompleted = true;

        // Neither call is awaited.
        SetThemeAsync(EditorTheme);

        SetLayoutAsync(EditorLayout);

        await RegisterContentChangingEvent();
    }

    private async Task RegisterContentChangingEvent()
    {
        // With $$ the single braces of the JavaScript stay literal; the handler sends
        // EVENT_EDITOR_CONTENT_CHANGED to handleWebViewMessage, and ProcessMonacoEvents handles
        // that name when it arrives as a web message.
        var eventCommand = $$"""
                modifiedModel.onDidChangeContent((event) => { handleWebViewMessage("EVENT_EDITOR_CONTENT_CHANGED"); });
            """;

        await ExecuteEditorScriptAsync(eventCommand);
    }

    private void CoreWebView2_WebMessageReceived(Microsoft.Web.WebView2.Core.CoreWebView2 sender, Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs args)
    {
        var monacoEvent = args.TryGetWebMessageAsString();
        ProcessMonacoEvents(monacoEvent);
    }

    private void ProcessMonacoEvents(string monacoEvent)
    {
        // Names not listed fall through to default and are ignored.
        switch (monacoEvent)
        {
            case "EVENT_EDITOR_LOADED":
                MonacoEditorLoaded?.Invoke(this, EventArgs.Empty);
                break;

            case "EVENT_EDITOR_CONTENT_CHANGED":
                OnContentChanged();
                break;
            case "EVENT_EDITOR_SAVE":
                MonacoEditorSaved?.Invoke(this, EventArgs.Empty);
                break;
            default:
                break;
        }
    }

    public async Task SetThemeAsync(string theme)
    {
        var encodedTheme = System.Web.HttpUtility.JavaScriptStringEncode(theme);
        // For theme "vs-dark" this yields editor.updateOptions({ theme: 'vs-dark' }); the doubled
        // braces mark the interpolation.
        var command = $$"""editor.updateOptions({ theme: '{{encodedTheme}}' });""";
        await ExecuteEditorScriptAsync(command);
    }

    public async Task SetLayoutAsync(string layout)
    {
        // Any layout name other than these three leaves the editor unchanged.
        switch (layout)
        {
            case "auto":
                await ExecuteEditorScriptAsync("editor.updateOptions({ automaticLayout: true, renderSideBySide: true });");
                break;
            case "side-by-side":
                await ExecuteEditorScriptAsync("editor.updateOptions({ automaticLayout: false, renderSideBySide: true });");
                break;
            case "inline":
                await ExecuteEditorScriptAsync("editor.updateOptions({ automaticLayout: false, renderSideBySide: false });");
                break;
            default:
                break;
        }
    }

    public async Task<string> ExecuteEditorScriptAsync(string command)
    {
        // Stays empty when the script is skipped or when it fails and no dispatcher is set.
        var result = "";
        // No script runs without the engine.
        if (_standIn != null)
        {
            return result;
        }
        try
        {
            result = await MonacoDiffEditorWebView.ExecuteScriptAsync(command);
        }
        catch (Exception ex)
        {
            this.Log().LogDebug("Error ExecuteScriptAsync: {ex}", ex);
            // The retry runs the script through the UI thread dispatcher; an exception from the
            // retry is not caught here and reaches the caller.
            if (UIThreadDispatcher != null)
            {
                await UIThreadDispatcher.ExecuteAsync(async ct =>
                {
                    result = await MonacoDiffEditorWebView.ExecuteScriptAsync(command);
                });
            }
        }

        return result;
    }
}
