/*
 * Reads and sets the requested theme on a XamlRoot's root element; non-FrameworkElement content
 * reads as Default and ignores sets.
 */
using Microsoft.UI.Xaml;

namespace TeldeLia.Services;
public static class SystemThemeHelper
{
    public static ElementTheme GetElementTheme(XamlRoot xamlRoot)
    {
        return (xamlRoot.Content as FrameworkElement)?.RequestedTheme ?? ElementTheme.Default;
    }

    public static void SetElementTheme(XamlRoot xamlRoot, ElementTheme theme)
    {
        if (xamlRoot.Content is FrameworkElement rootElement)
        {
            rootElement.RequestedTheme = theme;
        }
    }
}
