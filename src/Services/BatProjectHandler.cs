using System.Diagnostics;
using System.Text;
using TeldeLia.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services;

/// <summary>
/// Runs a .bat script from a copy in the temp folder, in a visible console window.
/// </summary>
public class BatProjectHandler : BaseProjectHandler
{
    private readonly ILogger<BatProjectHandler> _logger;

    public BatProjectHandler(
        ISettingsService settingsService,
        ILogger<BatProjectHandler> logger) : base(settingsService)
    {
        _logger = logger;
    }

    protected override string NotAvailableMessage { get; }

    protected override async Task RunFile(string batFilePath, string projectPath)
    {
        // The copy is written as UTF-8 without a BOM because cmd.exe would read the BOM bytes as
        // part of the first command. The working directory stays projectPath, so relative paths in
        // the script resolve against the project.
        try
        {
            // Create a single CancellationTokenSource for the entire operation
            using var executionCts = new CancellationTokenSource(TimeSpan.FromMinutes(30));
            
            // Path of the temporary copy of the script, in a folder of its own for this run
            string tempPath = Path.Combine(Directory.CreateTempSubdirectory().FullName, Path.GetFileName(batFilePath));
            
            // Read the original batch file
            string originalContent = await System.IO.File.ReadAllTextAsync(batFilePath, executionCts.Token);
            
            // Create the temp file content exactly as the original
            await System.IO.File.WriteAllTextAsync(
                path: tempPath,
                contents: originalContent,
                encoding: new UTF8Encoding(false), // No BOM
                cancellationToken: executionCts.Token
            );
            
            // Run the copy in a console window that stays open until a key is pressed
            using var process = Process.Start(new ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = $"/c \"{tempPath}\" & pause",
                UseShellExecute = true,
                WorkingDirectory = projectPath,
                CreateNoWindow = false
            });
            
            // The shell ends after the script and the pause, so the 30-minute limit also counts
            // the time until the key press.
            if (process == null)
                throw new InvalidOperationException("Failed to start batch file process");
            
            // Execution is limited to 30 minutes
            try {
                // The finally below deletes the temp copy after both a normal exit and a timeout.
                // A failed delete is ignored.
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
            finally
            {
                // Cleanup temp file
                try { Directory.Delete(Path.GetDirectoryName(tempPath)!, true); } catch {}
            }
        }
        catch (Exception ex)
        {
            // Every failure, timeout included, is rethrown as a plain Exception. Callers therefore
            // cannot tell a timeout apart by type; the inner message is kept.
            throw new Exception($"Failed to run batch file: {ex.Message}", ex);
        }
    }

    protected override bool IsAvailable()
    {
        // Batch files are always available on Windows
        return true;
    }
}
