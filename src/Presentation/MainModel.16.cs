using static TeldeLia.Middleware.AIMiddleWare;
using TeldeLia.Service.Contracts;
using TeldeLia.Controls;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.VisualBasic;

namespace TeldeLia.Presentation;

public partial class MainModel : ObservableObject
{
    #region web commands
    /// <summary>
    /// Takes the flag as text; bool.Parse accepts only "True"/"False" in any case, with surrounding
    /// whitespace, and throws on anything else or null.
    /// </summary>
    public async Task SetDiffEditorTheme(string darkMode)
    {
        // With no web view attached the call does nothing, so a theme chosen before it exists is
        // not applied.
        if (DiffEditorWebView != null)
        {
            bool isDarkMode = bool.Parse(darkMode);
            if (isDarkMode)
            {
                await DiffEditorWebView.CoreWebView2.ExecuteScriptAsync("document.documentElement.setAttribute('theme', 'dark');");
            }
            else
            {
                await DiffEditorWebView.CoreWebView2.ExecuteScriptAsync("document.documentElement.setAttribute('theme', 'light');");
            }
        }
    }

    /// <summary>
    /// "true" selects the inline view, "false" side by side; both call functions the loaded page
    /// must define.
    /// </summary>
    public async Task SetDiffEditorLayout(string isInline)
    {
        if (DiffEditorWebView != null)
        {
            bool inline = bool.Parse(isInline);
            if (inline)
            {
                await DiffEditorWebView.CoreWebView2.ExecuteScriptAsync("handleListUpdate();");
            }
            else
            {
                await DiffEditorWebView.CoreWebView2.ExecuteScriptAsync("handleSideBySideList();");
            }
        }
    }
    #endregion
}
