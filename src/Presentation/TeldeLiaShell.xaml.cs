/*
 * Loads the shell XAML and exposes Splash as the provider's ContentControl.
 */
using Windows.ApplicationModel;

namespace TeldeLia.Presentation;

public sealed partial class TeldeLiaShell : UserControl, IContentControlProvider
{
    public TeldeLiaShell()
    {
        InitializeComponent();
    }

    public ContentControl ContentControl => Splash;
}
