using Microsoft.UI.Xaml.Controls;

namespace TeldeLia.Components.Monaco.MonacoHandler;

/// <summary>
/// A handler that MonacoEditor.GetHandler creates and hands the editor's WebView.
/// </summary>
public interface IMonacoHandler
{
  WebView2 WebView { get; set; }
}
