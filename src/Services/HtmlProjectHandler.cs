using System.Diagnostics;
using TeldeLia.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services;

/// <summary>
/// Opens an HTML file with its shell association, normally the default browser.
/// </summary>
public class HtmlProjectHandler : BaseProjectHandler
{
    private readonly ILogger<HtmlProjectHandler> _logger;

    public HtmlProjectHandler(
        ISettingsService settingsService,
        ILogger<HtmlProjectHandler> logger) : base(settingsService)
    {
        _logger = logger;
    }

    protected override string NotAvailableMessage { get; }

    protected override async Task RunFile(string htmlFilePath, string projectPath)
    {
        try
        {
            // Open HTML file in default browser
            using var htmlProcess = Process.Start(new ProcessStartInfo
            {
                FileName = htmlFilePath,
                UseShellExecute = true
            });

            // Null means the file went to an already running browser, not a failure; a failure to
            // open throws. The browser is never awaited and no time limit applies.
        }
        catch (Exception ex)
        {
            throw new Exception($"Failed to open HTML file: {ex.Message}", ex);
        }
    }

    protected override bool IsAvailable()
    {
        // HTML files can always be opened in a browser
        return true;
    }
}
