// Replacement for Uno.Toolkit.UI.ExtendedSplashScreen (Uno.Toolkit.WinUI cannot be restored here):
// a ContentControl that hosts the application's content once it is ready.
using Microsoft.UI.Xaml.Controls;

namespace Uno.Toolkit.UI;

public partial class ExtendedSplashScreen : ContentControl
{
	public ExtendedSplashScreen()
	{
		HorizontalContentAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch;
		VerticalContentAlignment = Microsoft.UI.Xaml.VerticalAlignment.Stretch;
	}
}
