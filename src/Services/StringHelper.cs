using System.Text.RegularExpressions;

namespace TeldeLia.Services;

internal static class StringHelper
{
    /// <summary>
    /// Rounded up to whole thousands: 0 gives "0K", 1 to 1000 give "1K" and 1001 gives "2K".
    /// </summary>
    public static string FormatNumberWithK(long number)
    {
        long result = (number + 999) / 1000;
        return $"{result}K";
    }
    public static bool IsNullOrEmpty(this string? text)
    {
        return string.IsNullOrEmpty(text);
    }
    public static string JavaScriptStringDecode(this string encodedText)
    {
        // First, decode any Unicode escape sequences (e.g., \u003c to <)
        string unicodeDecoded = Regex.Unescape(encodedText);

        // Next, decode any \uXXXX sequences that remain after the first pass
        return Regex.Replace(unicodeDecoded, @"\\u([0-9A-Fa-f]{4})", match =>
        {
            // Convert hex Unicode sequences to their corresponding characters
            return ((char)Convert.ToInt32(match.Groups[1].Value, 16)).ToString();
        });
    }
}
