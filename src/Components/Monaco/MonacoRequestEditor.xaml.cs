using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Uno.Extensions;

namespace TeldeLia.Components.Monaco;

/// <summary>
/// The request editor: one Monaco code editor in a WebView2, built as MonacoEditor is, with word
/// wrap always on.
/// </summary>
public sealed partial class MonacoRequestEditor : UserControl, IMonacoCore
{
    private const string HTML_LAUNCH_FILE = "http://appassets/monaco-editor/index-request.html";

    public event EventHandler? MonacoEditorLoaded;

    /// <summary>
    /// Set when the page reports EVENT_EDITOR_LOADED, that is when its editor exists.
    /// </summary>
    public bool LoadCompleted { get; set; }

    public event EventHandler? MonacoEditorSaved;

    public IDispatcher UIThreadDispatcher { get; set; }

    public string CurrentCodeLanguage { get; set; } = "plaintext";

    public event EventHandler? EditorContentChanged;

    public static readonly DependencyProperty EditorContextMenuEnabledProperty = Register(nameof(EditorContextMenuEnabled), true);
    public bool EditorContextMenuEnabled { get => (bool)GetValue(EditorContextMenuEnabledProperty); set => SetValue(EditorContextMenuEnabledProperty, value); }

    public static readonly DependencyProperty EditorLanguageProperty = Register(nameof(EditorLanguage), "plaintext");
    public string EditorLanguage { get => (string)GetValue(EditorLanguageProperty); set => SetValue(EditorLanguageProperty, value); }

    public static readonly DependencyProperty EditorContentProperty = Register(nameof(EditorContent), string.Empty);
    public string EditorContent { get => (string)GetValue(EditorContentProperty); set => SetValue(EditorContentProperty, value); }

    public static readonly DependencyProperty IsMiniMapVisibleProperty = Register(nameof(IsMiniMapVisible), false);
    public bool IsMiniMapVisible { get => (bool)GetValue(IsMiniMapVisibleProperty); set => SetValue(IsMiniMapVisibleProperty, value); }

    public static readonly DependencyProperty EditorReadOnlyProperty = Register(nameof(EditorReadOnly), false);
    public bool EditorReadOnly { get => (bool)GetValue(EditorReadOnlyProperty); set => SetValue(EditorReadOnlyProperty, value); }

    public static readonly DependencyProperty EditorReadOnlyMessageProperty = Register(nameof(EditorReadOnlyMessage), string.Empty);
    public string EditorReadOnlyMessage { get => (string)GetValue(EditorReadOnlyMessageProperty); set => SetValue(EditorReadOnlyMessageProperty, value); }

    public static readonly DependencyProperty IsStickyScrollEnabledProperty = Register(nameof(IsStickyScrollEnabled), false);
    public bool IsStickyScrollEnabled { get => (bool)GetValue(IsStickyScrollEnabledProperty); set => SetValue(IsStickyScrollEnabledProperty, value); }

    public static readonly DependencyProperty EditorThemeProperty = Register(nameof(EditorTheme), "vs");
    public string EditorTheme { get => (string)GetValue(EditorThemeProperty); set => SetValue(EditorThemeProperty, value); }

    public static readonly DependencyProperty EditorFontSizeProperty = Register(nameof(EditorFontSize), 14);
    public int EditorFontSize { get => (int)GetValue(EditorFontSizeProperty); set => SetValue(EditorFontSizeProperty, value); }

    public static readonly DependencyProperty EditorTabSpacesProperty = Register(nameof(EditorTabSpaces), 4);
    public int EditorTabSpaces { get => (int)GetValue(EditorTabSpacesProperty); set => SetValue(EditorTabSpacesProperty, value); }

    private static DependencyProperty Register<T>(string name, T defaultValue) =>
        DependencyProperty.Register(name, typeof(T), typeof(MonacoRequestEditor),
            new PropertyMetadata(defaultValue, (d, e) => ((MonacoRequestEditor)d).OnEditorPropertyChanged(e.Property)));

    // Set while EditorContent takes the page's own text, which must not be sent back to it.
    private bool _contentFromPage;

    public MonacoRequestEditor()
    {
        this.InitializeComponent();
        Loaded += MonacoEditorParentView_Loaded;
    }

    private async void MonacoEditorParentView_Loaded(object sender, RoutedEventArgs e)
    {
        // WebView2 needs a writable user data folder, and the temp path supplies one.
        var env = await CoreWebView2Environment.CreateWithOptionsAsync(null, Path.GetTempPath(), null);
        await MonacoRequestEditorWebView.EnsureCoreWebView2Async(env);

        MonacoRequestEditorWebView.CoreWebView2.SetVirtualHostNameToFolderMapping("appassets", "assets", CoreWebView2HostResourceAccessKind.Allow);

        // Subscribed before Source is set, so EVENT_EDITOR_LOADED cannot be missed.
        MonacoRequestEditorWebView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;

        MonacoRequestEditorWebView.Source = new Uri(HTML_LAUNCH_FILE);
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
        if (property == EditorLanguageProperty)
        {
            CurrentCodeLanguage = EditorLanguage;
        }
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
        MonacoEditorScripts.Options(EditorReadOnly, EditorReadOnlyMessage, true, EditorFontSize, EditorTabSpaces, IsMiniMapVisible, IsStickyScrollEnabled, EditorContextMenuEnabled, EditorTheme);

    /// <summary>
    /// As in MonacoEditor: EditorContent takes the text the user typed.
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
        return MonacoEditorScripts.DecodeText(await ExecuteEditorScriptAsync(MonacoEditorScripts.GetValue));
    }

    /// <summary>
    /// If the script fails, it is retried once through UIThreadDispatcher, and only when that
    /// dispatcher is set. Otherwise the result stays "".
    /// </summary>
    public async Task<string> ExecuteEditorScriptAsync(string command)
    {
        var result = "";
        try
        {
            result = await MonacoRequestEditorWebView.ExecuteScriptAsync(command);
        }
        catch (Exception ex)
        {
            if (UIThreadDispatcher != null)
            {
                this.Log().LogDebug("Error ExecuteScriptAsync: {ex}", ex);
                result = await UIThreadDispatcher.ExecuteAsync(async ct => await MonacoRequestEditorWebView.ExecuteScriptAsync(command));
            }
        }

        return result;
    }
}
