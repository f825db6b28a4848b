using Uno.Extensions;

namespace TeldeLia.Components.Monaco;

/// <summary>
/// What every Monaco editor control has in common: a WebView2 page that reports
/// EVENT_EDITOR_LOADED, EVENT_EDITOR_CONTENT_CHANGED and EVENT_EDITOR_SAVE, and runs the scripts
/// the control sends it.
/// </summary>
public interface IMonacoCore
{
    event EventHandler? MonacoEditorLoaded;

    event EventHandler? MonacoEditorSaved;

    event EventHandler? EditorContentChanged;

    bool LoadCompleted { get; set; }

    IDispatcher UIThreadDispatcher { get; set; }

    void TriggerEditorContentChanged();

    Task<string> GetModifiedContentAsync();

    Task<string> ExecuteEditorScriptAsync(string command);
}
