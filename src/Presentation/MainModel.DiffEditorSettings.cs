namespace TeldeLia.Presentation;

public partial record MainModel
{
    #region web commands
    /// <summary>
    /// Takes a Monaco theme name ("vs", "vs-dark", "hc-black" ...) as the settings store it.
    /// </summary>
    public async Task SetDiffEditorTheme(string theme)
    {
        // With no web view attached the call does nothing, so a theme chosen before it exists is
        // not applied.
        if (_diffWebView != null)
        {
            await _diffWebView.SetThemeAsync(theme);
        }
    }

    /// <summary>
    /// Takes the layout as the settings store it: "inline", "auto" or "side-by-side".
    /// </summary>
    public async Task SetDiffEditorLayout(string layout)
    {
        if (_diffWebView != null)
        {
            await _diffWebView.SetLayoutAsync(layout);
        }
    }
    #endregion
}
