// Replacement for Uno.Extensions.Hosting's IContentControlProvider (Uno.Extensions.Hosting.WinUI
// cannot be restored here): the shell hands out the control that hosts the app's pages.
using Microsoft.UI.Xaml.Controls;

namespace Uno.Extensions.Hosting;

public interface IContentControlProvider
{
	ContentControl ContentControl { get; }
}
