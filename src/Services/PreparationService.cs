/*
 * Finds web addresses in a request text, fetches information from each through UrlHelper and joins
 * the results into one string, with a header line for each address. An address that fails adds its
 * error message in place of content, so one failure does not stop the others.
 */
using TeldeLia.Helpers;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.LLMs;
using Microsoft.Extensions.Logging;
using System.Text;
using System.Text.RegularExpressions;

namespace TeldeLia.Services;

public class PreparationService : IPreparationService
{
    private static readonly Regex _urlRegex = new(
    @"(https?:\/\/)?www\.[-a-zA-Z0-9@:%._\+~#=]{1,256}\.[a-zA-Z0-9()]{1,6}\b([-a-zA-Z0-9()@:%_\+.~#?&//=]*)",
    RegexOptions.IgnoreCase | RegexOptions.Compiled);
    private ILogger<PreparationService> _logger;
    public PreparationService(ILogger<PreparationService> _logger)
    {
        this._logger = _logger;
    }

    public async Task<string> CheckUrlsAndExtractInformation(string request, CancellationToken cancellationToken = default)
    {
        var urlsInfo = new StringBuilder();
        MatchCollection matches = _urlRegex.Matches(request);

        foreach (Match match in matches)
        {
            string url = match.Value;
            try
            {
                string extractedInfo = await UrlHelper.ExtractInformationFromUrl(url, 10000, TimeSpan.FromSeconds(30), cancellationToken);
                urlsInfo.AppendFormat("*Extracted from URL: {0}*{1}{2}{1}{1}", url, Environment.NewLine, extractedInfo);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error extracting information from URL: {Url}", url);
                urlsInfo.AppendFormat("*Error extracting from URL: {0}*{1}{2}{1}{1}", url, Environment.NewLine, ex.Message);
            }
        }

        // Returns an empty string when the request holds no matching address.
        return urlsInfo.ToString();
    }
}
