/*
 * Hosts a two-pane editor page in a WebView2 control, with change text on the left and an editable
 * file on the right, and relays the page's events to the app. On Loaded the control creates the
 * engine, maps the appassets host to the assets folder and navigates to the page. If engine
 * creation throws NotImplementedException, two MonacoTextStandIn boxes take its place and the
 * loaded event is raised at once. SetModel and UpdateModel push text into the page through
 * updateEditors calls, and GetModifiedContentAsync reads the right-hand model back. SetModel
 * should run before UpdateModel, because UpdateModel resends the change text that SetModel stored.
 */
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;

using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Uno.Extensions;

namespace TeldeLia.Components.Monaco;

public sealed partial class MonacoManualDiffEditor : UserControl, IMonacoCore
{
    /// <summary>
    /// The appassets host resolves only through the folder mapping set in the Loaded handler, and
    /// Source is assigned after that mapping.
    /// </summary>
    private const string HTML_LAUNCH_FILE = "http://appassets/monaco-editor/index-manual-diff.html";

    public event EventHandler? MonacoEditorLoaded;
    /// <summary>
    /// Becomes true when navigation completes or when the fallback boxes are built;
    /// MonacoEditorLoaded is a separate signal that the page raises with its own message.
    /// </summary>
    public bool LoadCompleted { get; set; }
    public event EventHandler? MonacoEditorSaved;

    public Uno.Extensions.IDispatcher? UIThreadDispatcher { get; set; }
    public event PropertyChangedEventHandler? PropertyChanged;
    public event EventHandler? EditorContentChanged;
    private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new(propertyName));
    }

    /// <summary>
    /// The read is awaited before the event fires, so handlers run after the right-hand text has
    /// been fetched.
    /// </summary>
    private async void OnContentChanged()
    {
        _modifiedContent = await GetModifiedContentAsync();
        EditorContentChanged?.Invoke(this, EventArgs.Empty);
    }
    /// <summary>
    /// Raises the event without fetching the content again.
    /// </summary>
    public void TriggerEditorContentChanged() => EditorContentChanged?.Invoke(this, EventArgs.Empty);
    public async Task<string> GetModifiedContentAsync()
    {
        // In fallback mode the text comes straight from the box and no script runs.
        if (_standIn != null)
        {
            return _standIn.Text;
        }
        var getValueScript = "rightModel.getValue();";
        var code = Regex.Unescape(await ExecuteEditorScriptAsync(getValueScript));
        // ExecuteScriptAsync returns the value JSON-encoded, so escapes are undone first and the
        // surrounding quotes are then dropped. For example, "a\nb" in quotes becomes a, newline,
        // b, and line endings are normalised to the platform's. The empty string of a failed call
        // yields string.Empty.
        if (code.Length < 2)
        {
            return string.Empty;
        }
        return code.Substring(1, code.Length - 1 - 1).ReplaceLineEndings();
    }
    private string _modifiedContent = string.Empty;
    /// <summary>
    /// Holds the JavaScript-encoded form so that UpdateModel can resend it unchanged.
    /// </summary>
    private string _changesText = string.Empty;
    // Set where the WebView2 engine can't be created: the box that stands in for the page.
    private MonacoTextStandIn? _standIn;
    private MonacoTextStandIn? _changesStandIn;
    public MonacoManualDiffEditor()
    {
        this.InitializeComponent();
        this.Loaded += MonacoEditorParentView_Loaded;
        MonacoManualDiffEditorWebView.NavigationCompleted += WebView_NavigationCompleted;

    }
    private async void MonacoEditorParentView_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded fires again when the control is re-added to the tree; the web view is set up once.
        Loaded -= MonacoEditorParentView_Loaded;
        try
        {
            // The WebView2 user data folder is placed under the temp path.
            var env = await CoreWebView2Environment.CreateWithOptionsAsync(null, Path.GetTempPath(), null);
            await MonacoManualDiffEditorWebView.EnsureCoreWebView2Async(env);
        }
        catch (NotImplementedException)
        {
            // As the page lays them out: the change text read-only on the left, the file on the right.
            var grid = (Grid)MonacoManualDiffEditorWebView.Parent;
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            // The left box is given a no-op callback, so edits in it raise nothing.
            _changesStandIn = new MonacoTextStandIn(MonacoManualDiffEditorWebView, () => { });
            _changesStandIn.SetOptions(true, true);
            // Edits in this box go through OnContentChanged, just as the page's change message
            // does.
            _standIn = new MonacoTextStandIn(MonacoManualDiffEditorWebView, OnContentChanged, 1);
            LoadCompleted = true;
            // No page exists to post the loaded message, so it is raised here.
            ProcessMonacoEvents("EVENT_EDITOR_LOADED");
            return;
        }
        MonacoManualDiffEditorWebView.CoreWebView2.SetVirtualHostNameToFolderMapping("appassets", "assets", CoreWebView2HostResourceAccessKind.Allow);
        MonacoManualDiffEditorWebView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;
        MonacoManualDiffEditorWebView.Source = new Uri(HTML_LAUNCH_FILE);
    }
    public async Task SetModel(string? changesText, string? modifiedCode, string diffTheme, string language)
    {
        // Quotes, backslashes and control characters are escaped so the text fits inside a
        // single-quoted JavaScript literal; for example, it's becomes it\'s.
        _changesText = HttpUtility.JavaScriptStringEncode(changesText ?? string.Empty);
        var encodedModifiedCode = HttpUtility.JavaScriptStringEncode(modifiedCode ?? string.Empty);

        var theme = "aiTextTheme";
        // Only these two names select the dark page theme; any other value, including null, gives
        // the light one.
        if (diffTheme == "vs-dark" || diffTheme == "hc-black")
        {
            theme = "aiTextDarkTheme";
        }
        var script = $"updateEditors('{_changesText}', '{encodedModifiedCode}', '{theme}', '{HttpUtility.JavaScriptStringEncode(language ?? string.Empty)}');";
        await ExecuteEditorScriptAsync(script);
        // The boxes receive the raw text rather than the encoded form; with no fallback these
        // assignments do nothing.
        _changesStandIn?.Text = changesText;
        _standIn?.Text = modifiedCode;
    }

    public async Task UpdateModel(string? modifiedCode, string diffTheme, string language)
    {
        var encodedModifiedCode = HttpUtility.JavaScriptStringEncode(modifiedCode ?? string.Empty);
        var theme = "aiTextTheme";
        if (diffTheme == "vs-dark" || diffTheme == "hc-black")
        {
            theme = "aiTextDarkTheme";
        }
        // Before any SetModel call, _changesText is empty, so the left pane is cleared.
        var script = $"updateEditors('{_changesText}', '{encodedModifiedCode}', '{theme}', '{HttpUtility.JavaScriptStringEncode(language ?? string.Empty)}');";
        await ExecuteEditorScriptAsync(script);
        _standIn?.Text = modifiedCode;
    }

    private async void WebView_NavigationCompleted(object sender, object e)
    {
        LoadCompleted = true;
    }

    private void CoreWebView2_WebMessageReceived(CoreWebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        var message = args.TryGetWebMessageAsString(); // Handle message passed from Monaco JS via window.chrome.webview.postMessage(something)
        // Unrecognised messages fall through ProcessMonacoEvents without effect.
        ProcessMonacoEvents(message);
    }

    private void ProcessMonacoEvents(string monacoEvent)
    {
        if (monacoEvent == "EVENT_EDITOR_LOADED")
        {
            MonacoEditorLoaded?.Invoke(this, EventArgs.Empty);
        }
        else if (monacoEvent == "EVENT_EDITOR_CONTENT_CHANGED")
        {
            OnContentChanged();
        }
        else if (monacoEvent == "EVENT_EDITOR_SAVE")
        {
            MonacoEditorSaved?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Returns the script's result JSON-encoded, or "" in fallback mode or when no attempt
    /// succeeds.
    /// </summary>
    public async Task<string> ExecuteEditorScriptAsync(string command)
    {
        var result = "";
        // No script runs without the engine.
        if (_standIn != null)
        {
            return result;
        }

        // The retry assigns the shared result local, and that value is the one returned.
        async Task RetryScriptAsync()
        {
            result = await MonacoManualDiffEditorWebView.ExecuteScriptAsync(command);
        }

        try
        {
            result = await MonacoManualDiffEditorWebView.ExecuteScriptAsync(command);
        }
        catch (Exception ex)
        {
            this.Log().LogDebug("Error ExecuteScriptAsync: {ex}", ex);
            if (UIThreadDispatcher is not null)
            {
                // A retry happens only when a dispatcher has been set; it runs the script again on
                // that dispatcher, and an exception from this second attempt is not caught here.
                await UIThreadDispatcher.ExecuteAsync(async ct => await RetryScriptAsync());
            }
        }

        return result;
    }
}
