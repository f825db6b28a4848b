/*
 * Opens the WebView2 developer tools window for the inherited WebView, whose CoreWebView2 must
 * already be initialized.
 */
namespace TeldeLia.Components.Monaco.MonacoHandler;

public class MonacoWebViewDevToolsHandler : MonacoBaseHandler, IMonacoHandler
{
  public void OpenDebugWebViewDeveloperTools()
  {
    WebView.CoreWebView2.OpenDevToolsWindow();
  }
}
