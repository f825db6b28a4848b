/*
 * Turns a theme string from the binding, plus an icon name given as the converter parameter, into
 * an image source for a button. Two dictionaries are built once from IconNames, one per asset
 * folder. Convert picks a dictionary by theme, looks the name up, and wraps the path in a bitmap
 * or SVG source by its extension. Unknown names yield null, and conversion runs one way only.
 */
using System.Collections.Immutable;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media.Imaging;

namespace TeldeLia.Presentation;

public class ButtonIconColorToImageSourceConverter : IValueConverter {

    static readonly string[] IconNames = [
        "prompt",
        "filesave",
        "recent",
        "setting",
        "search",
        "bulb",
        "prep",
        "send",
        "send-alt",
        "back",
        "next",
        "save",
        "run",
        "folder",
        "refresh",
        "clear",
        "compile",
    ];

    /// <summary>
    /// Maps each name to its BtnBlk asset, so "run" becomes .../BtnBlk/run.svg; "send-alt" points
    /// at plus.png instead.
    /// </summary>
    public static readonly IImmutableDictionary<string, string> DarkResources = IconNames.ToImmutableDictionary(
        name => name,
        name => name == "send-alt"
            ? "ms-appx:///Assets/Icons/svg/BtnBlk/plus.png"
            : $"ms-appx:///Assets/Icons/svg/BtnBlk/{name}.svg");

    public static readonly IImmutableDictionary<string, string> LightResources = IconNames.ToImmutableDictionary(
        name => name,
        name => name == "send-alt"
            ? "ms-appx:///Assets/Icons/svg/BtnWht/plus.png"
            : $"ms-appx:///Assets/Icons/svg/BtnWht/{name}.svg");

    private const string DarkIconPath = "ms-appx:///Assets/Icons/svg/BtnBlk";
    private const string LightIconPath = "ms-appx:///Assets/Icons/svg/BtnWht";

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (parameter is not string name)
        {
            return null;
        }

        // A null or non-string value counts as "dark". "Light", or any other string, selects
        // LightResources.
        var resources = (value as string ?? "dark").Equals("dark", StringComparison.OrdinalIgnoreCase)
            ? DarkResources
            : LightResources;

        // A name outside IconNames returns null rather than throwing.
        if (!resources.TryGetValue(name, out var path)) return null;
        // send-alt is a PNG, which SvgImageSource cannot show.
        return path.EndsWith(".png") ? new BitmapImage(new Uri(path)) : new SvgImageSource(new Uri(path));
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // Only one-way bindings are supported.
        throw new NotSupportedException();
    }
}
