using Microsoft.UI.Xaml.Controls;

namespace TeldeLia.Components.Monaco.MonacoHandler;

/// <summary>
/// Base of the editor handlers: holds the WebView of the editor that created the handler.
/// </summary>
public abstract class MonacoBaseHandler
{
  public WebView2 WebView { get; set; }
}
