using System.Diagnostics;
using TeldeLia.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services;

/// <summary>
/// Runs a .js file with node in a console window, or redirects browser scripts to an HTML page.
/// </summary>
public class NodeProjectHandler : BaseProjectHandler
{
    private readonly ILogger<NodeProjectHandler> _logger;

    public NodeProjectHandler(
        ISettingsService settingsService,
        ILogger<NodeProjectHandler> logger) : base(settingsService)
    {
        _logger = logger;
    }

    protected override string NotAvailableMessage =>
        "Node.js is not installed or not in PATH. Please install Node.js from https://nodejs.org/ and add it to your system PATH.";

    protected override async Task RunFile(string filePath, string projectPath)
    {
        bool isBrowserScript = false;
        
        // Check if the file contains browser-specific references
        try
        {
            var fileContent = await System.IO.File.ReadAllTextAsync(filePath);
            // Plain substring checks over the whole text, comments and strings included. A Node
            // script that only mentions "window." in a comment is still treated as a browser
            // script.
            if (fileContent.Contains("document.") || 
                fileContent.Contains("window.") || 
                fileContent.Contains("getElementById") ||
                fileContent.Contains("querySelector"))
            {
                isBrowserScript = true;
            }
        }
        catch
        {
            // If we can't read the file, treat it as a plain Node.js script
        }
        
        // If this is a browser script, look for an HTML file in the same directory
        if (isBrowserScript)
        {
            string htmlPath = Path.Combine(Path.GetDirectoryName(filePath)!, "index.html");
            if (System.IO.File.Exists(htmlPath))
            {
                // An existing index.html is never overwritten. A browser script always ends in an
                // exception here and is never run with node.
                throw new Exception("This JavaScript file uses browser features (document, window, etc.) which need to run in a web browser. Please select and run index.html instead.");
            }
            
            // If no HTML file exists, create a basic one that includes this script
            string scriptFilename = Path.GetFileName(filePath);
            // The script tag uses the bare file name, so the page works only from the script's own
            // folder.
            string sampleHtml = $@"<!DOCTYPE html>
<html>
<head>
<meta charset=""UTF-8"">
<title>JavaScript App</title>
</head>
<body>
<h1>JavaScript App</h1>
<p>This is a simple HTML page that includes your JavaScript file.</p>

<!-- Your JavaScript file is included below -->
<script src=""{scriptFilename}""></script>
</body>
</html>";
            
            try
            {
                await System.IO.File.WriteAllTextAsync(htmlPath, sampleHtml);
            }
            catch (Exception ex)
            {
                throw new Exception($"This JavaScript file uses browser features. Please create an HTML file that includes this script: {ex.Message}");
            }
            
            // Thrown even on success so that the instruction reaches the user through the error
            // path.
            throw new Exception("Created index.html file that includes your script. Please select and run index.html to see your JavaScript in action.");
        }

        try
        {
            using var executionCts = new CancellationTokenSource(TimeSpan.FromMinutes(30));
            using var process = Process.Start(new ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = $"/c node \"{filePath}\" & echo. & echo Press any key to close this window... & pause > nul",
                UseShellExecute = true,
                WorkingDirectory = projectPath,
                CreateNoWindow = false
            });
            
            // With '&', echo and pause run after node whatever its exit code. The window stays
            // until the user presses a key, and that time counts toward the limit.
            if (process == null)
                throw new InvalidOperationException("Failed to start Node.js process");
            
            // Execution is limited to 30 minutes
            try {
                await process.WaitForExitAsync(executionCts.Token);
            } catch (OperationCanceledException) {
                // Stop the process when the time limit is reached
                try {
                    if (!process.HasExited) {
                        process.Kill(true);
                    }
                } catch {}
                
                throw new TimeoutException("Your program took longer than 30 minutes to complete and was automatically stopped. Please check if your program is stuck in a loop or waiting for input. For long running programs please launch the program outside of TeldeLia.");
            }
        }
        catch (Exception ex)
        {
            // Check for document is not defined error and provide more helpful message
            if (ex.Message.Contains("document is not defined"))
            {
                throw new Exception($"Error: 'document is not defined'. This JavaScript file uses browser features that aren't available in Node.js. Please select and run index.html instead.");
            }
            
            throw new Exception($"Failed to run Node.js script: {ex.Message}", ex);
        }
    }

    /// <summary>
    /// Only checks that node starts; neither the exit code nor the output is examined.
    /// </summary>
    protected override bool IsAvailable()
    {
        try
        {
            // Check if node executable is available
            using var nodeProcess = Process.Start(new ProcessStartInfo
            {
                FileName = "node",
                Arguments = "--version",
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            });
            
            return nodeProcess != null;
        }
        catch
        {
            return false;
        }
    }
}
