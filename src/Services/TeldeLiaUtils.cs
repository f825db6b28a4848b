using System.Text.RegularExpressions;
using Windows.UI;

namespace TeldeLia.Services;
internal static class TeldeLiaUtils
{
    /// <summary>
    /// Accepts '#' followed by 3 (RGB), 4 (ARGB), 6 (RRGGBB) or 8 (AARRGGBB) hex digits. Null or a
    /// missing '#' returns null. Any other length, or a non-hex digit, throws FormatException.
    /// </summary>
    public static Color? Parse(string? colorCode)
    {
        if (colorCode == null)
        {
            return null;
        }
        if (!colorCode.StartsWith("#", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        byte alpha = 0;
        byte red = 0;
        byte green = 0;
        byte blue = 0;

        colorCode = colorCode[1..];

        if (colorCode.Length == 3)
        {
            alpha = 0xFF;
            // Short forms double each digit, so "#F80" gives red 0xFF, green 0x88 and blue 0x00 at
            // full alpha.
            red = Convert.ToByte($"{colorCode[0]}{colorCode[0]}", 16);
            green = Convert.ToByte($"{colorCode[1]}{colorCode[1]}", 16);
            blue = Convert.ToByte($"{colorCode[2]}{colorCode[2]}", 16);
        }
        else if (colorCode.Length == 4)
        {
            alpha = Convert.ToByte($"{colorCode[0]}{colorCode[0]}", 16);
            red = Convert.ToByte($"{colorCode[1]}{colorCode[1]}", 16);
            green = Convert.ToByte($"{colorCode[2]}{colorCode[2]}", 16);
            blue = Convert.ToByte($"{colorCode[3]}{colorCode[3]}", 16);
        }
        else if (colorCode.Length == 6)
        {
            alpha = 0xFF;
            red = Convert.ToByte(colorCode[..2], 16);
            green = Convert.ToByte(colorCode.Substring(2, 2), 16);
            blue = Convert.ToByte(colorCode.Substring(4, 2), 16);
        }
        else if (colorCode.Length == 8)
        {
            alpha = Convert.ToByte(colorCode[..2], 16);
            red = Convert.ToByte(colorCode.Substring(2, 2), 16);
            green = Convert.ToByte(colorCode.Substring(4, 2), 16);
            blue = Convert.ToByte(colorCode.Substring(6, 2), 16);
        }
        else
        {
            throw new FormatException($"Failed to parse color code: #{colorCode}");
        }

        return Color.FromArgb(alpha, red, green, blue);
    }

    /// <summary>
    /// Missing parts count as zero, so "1.2" equals "1.2.0". A non-numeric part such as "2-beta"
    /// makes int.Parse throw.
    /// </summary>
    public static int CompareSemanticVersions(string version1, string version2)
    {
        // Split the version strings into arrays of numbers
        int[] v1 = version1.Split('.').Select(int.Parse).ToArray();
        int[] v2 = version2.Split('.').Select(int.Parse).ToArray();

        // Compare each part of the version number
        for (int i = 0; i < Math.Max(v1.Length, v2.Length); i++)
        {
            int num1 = i < v1.Length ? v1[i] : 0;
            int num2 = i < v2.Length ? v2[i] : 0;

            if (num1 < num2)
                return -1;
            if (num1 > num2)
                return 1;
            // If the numbers are equal, continue to the next part
        }

        // If all parts are equal, the versions are equal
        return 0;
    }

    public static string DetermineVersion()
    {
        // Returns an empty string when the assembly carries no version.
        return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "";
    }

    /// <summary>
    /// Matching ignores case and is unanchored. '*' never crosses a backslash, so "src\*.cs"
    /// matches "src\a.cs" but not "src\x\a.cs".
    /// </summary>
    public static Regex CreateWildcardRegex(string filter)
    {
        // Convert the wildcard pattern into a regex pattern
        string pattern = Regex.Escape(filter)
            .Replace(@"\*", @"[^\\]*") // Replace escaped '*' with a regex that matches any character except backslash
            .Replace(@"\?", ".");      // Replace escaped '?' with a regex that matches a single character

        if (filter.EndsWith(".cs", StringComparison.OrdinalIgnoreCase))
        {
            pattern += @"\b"; // need a word boundary, so match X.cs but not X.csx
        }
        if (!filter.Contains('*') && !filter.Contains('?')) // Fallback in case the user doesn't know how to wildcard
        {
            pattern = ".*" + pattern + ".*"; // match X.cs in X.cs-modified too
        }

        // Create a Regex from the pattern
        return new Regex(pattern, RegexOptions.IgnoreCase);
    }
}
