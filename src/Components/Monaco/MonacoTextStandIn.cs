using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace TeldeLia.Components.Monaco;

/// <summary>
/// A stand-in for the browser engine behind the Monaco pages, used where the WebView2 engine
/// can't be created (Uno's X11 head has none): a plain multi-line text box in the WebView2's
/// place that shows and takes the editor's text. Language, theme and the other Monaco options
/// need the engine and are not shown.
/// </summary>
internal sealed class MonacoTextStandIn
{
    private readonly TextBox _box = new() { AcceptsReturn = true };

    // The text the program last put in the box: a TextChanged that shows it is no user edit.
    private string _shown = string.Empty;

    public MonacoTextStandIn(WebView2 webView, Action userEdited, int column = 0)
    {
        webView.Visibility = Visibility.Collapsed;
        ((Panel)webView.Parent).Children.Add(_box);
        Grid.SetColumn(_box, column);
        _box.TextChanged += (s, e) =>
        {
            if (Text != _shown)
            {
                _shown = Text;
                userEdited();
            }
        };
    }

    public string Text
    {
        get => _box.Text.ReplaceLineEndings();
        set
        {
            _shown = (value ?? string.Empty).ReplaceLineEndings();
            _box.Text = _shown;
        }
    }

    public void SetOptions(bool readOnly, bool wordWrap)
    {
        _box.IsReadOnly = readOnly;
        _box.TextWrapping = wordWrap ? TextWrapping.Wrap : TextWrapping.NoWrap;
    }
}
