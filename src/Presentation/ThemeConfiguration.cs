/*
 * Holds named theme options and a fixed palette of hex color triples, each a background, text and
 * icon color. GetThemeColors turns one triple into opaque Windows.UI.Color values through FromHex,
 * and GetThemeStrings returns the same triple as raw hex strings.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;

namespace TeldeLia.Presentation;
public static class ThemeConfiguration
{
    public static readonly string[] ThemeOptions = { "Light", "Dark", "Mix" };

    /// <summary>
    /// Drops a leading '#', then reads three two-digit hex pairs as red, green and blue with alpha
    /// fixed at 255; "#D7E8B7" gives 215, 232, 183. Fewer than six digits makes Substring throw,
    /// and characters after the sixth are ignored.
    /// </summary>
    private static Windows.UI.Color FromHex(string hex)
    {
        hex = hex.TrimStart('#');
        return Windows.UI.Color.FromArgb(
            255,
            byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber),
            byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber),
            byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber)
        );
    }

    public static class Colors
    {
        public static readonly (string BG, string Text, string Icon)[] ColorSets = new[]
        {
            ("#FFFFFF", "#444444", "#DDDDDD"), // ColorSet1
            ("#000000", "#DDDDDD", "#000000"),  // ColorSet2
            ("#FFFFFF", "#1E1E1E", "#DDDDDD"), // ColorSet3
            ("#000000", "#D4D4D4", "#000000"), // ColorSet4
            ("#D7E8B7", "#4B5632", "#D7E8B7"), // ColorSet5
            ("#FFA7AB", "#6F3B3D", "#FFA7AB"), // ColorSet6
            ("#DDDDDD", "#333333", "#CCCCCC"), // ColorSet7
            ("#000000", "#DDDDDD", "#000000"), // ColorSet8
            ("#f2f3f3", "#656565", "#ADD8E6"), // ColorSet9
            ("#FFFFFF", "#FFFFFF", "#000000"), // ColorSet10
            ("#DDDDDD", "#333333", "#CCCCCC"), // ColorSet11
            ("#000000", "#FFFFFF", "#000000"),  // ColorSet12
            ("#F5F5F5", "#333333", "#BBBBBB"),  // ColorSet13
            ("#000000", "#FFFFFF", "#000000")   // ColorSet14
        };

        /// <summary>
        /// colorSetIndex must be 0 to 13 or the array access throws; the result is a new array
        /// ordered background, text, icon.
        /// </summary>
        public static Windows.UI.Color[] GetThemeColors(int colorSetIndex)
        {
            var colors = ColorSets[colorSetIndex];
            return new[]
            {
                FromHex(colors.BG),
                FromHex(colors.Text),
                FromHex(colors.Icon)
            };
        }

        /// <summary>
        /// Same index range and order as GetThemeColors, without parsing the strings.
        /// </summary>
        public static string[] GetThemeStrings(int colorSetIndex)
        {
            return new[] { ColorSets[colorSetIndex].BG, ColorSets[colorSetIndex].Text, ColorSets[colorSetIndex].Icon };
        }

        public static readonly string[] ButtonIconThemes = new[]
        {
            "Dark",  // ColorSet1
            "Light",  // ColorSet2
            "Dark", // ColorSet3
        };
    }
}
