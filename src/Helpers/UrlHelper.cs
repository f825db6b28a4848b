using System.Net;
using HtmlAgilityPack;

namespace TeldeLia.Helpers;

public static class UrlHelper
{
    /// <summary>
    /// Fetches the page and returns its visible text, whitespace collapsed, cut to maxChars. A link
    /// without a scheme (www.example.com) is fetched over https.
    /// </summary>
    public static async Task<string> ExtractInformationFromUrl(string url, int maxChars, TimeSpan timeout, CancellationToken cancellationToken)
    {
        using var client = new HttpClient { Timeout = timeout };
        var html = await client.GetStringAsync(url.Contains("://") ? url : "https://" + url, cancellationToken);

        var doc = new HtmlDocument();
        doc.LoadHtml(html);
        foreach (var node in doc.DocumentNode.SelectNodes("//script|//style|//noscript")?.ToList() ?? [])
        {
            node.Remove();
        }

        var text = string.Join(" ", WebUtility.HtmlDecode((doc.DocumentNode.SelectSingleNode("//body") ?? doc.DocumentNode).InnerText)
            .Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
        return text.Length > maxChars ? text[..maxChars] : text;
    }
}
