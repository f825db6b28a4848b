/*
 * Runs a Python script in its own console window, using either the system python on PATH or a
 * virtual environment's interpreter chosen from settings. IsAvailable probes the interpreter with
 * python --version. RunFile resolves the interpreter path, starts it with the script and waits up
 * to 30 minutes for it to exit. Every failure inside RunFile, the timeout included, reaches the
 * caller wrapped in a new Exception whose message starts with the handler's own prefix.
 */
using System.Diagnostics;
using TeldeLia.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services;

public class PythonProjectHandler : BaseProjectHandler
{
    private readonly ILogger<PythonProjectHandler> _logger;

    public PythonProjectHandler(
        ISettingsService settingsService,
        ILogger<PythonProjectHandler> logger) : base(settingsService)
    {
        _logger = logger;
    }

    protected override string NotAvailableMessage =>
        "install Python from https://www.python.org/downloads/ and add it to your system PATH, or edit .teldelia\\run.bat with the needed commands to launch your app";

    protected override bool IsAvailable()
    {
        try
        {
            // Check if python executable is available
            using var process = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "python",
                    Arguments = "--version",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                }
            };

            process.Start();
            // The result is false both when python cannot be started and when it has not exited
            // within 3 seconds, since reading ExitCode of a running process throws
            // InvalidOperationException and the catch turns that into false.
            process.WaitForExit(3000);
            return process.ExitCode == 0;
        }
        catch (Exception)
        {
            return false;
        }
    }

    protected override async Task RunFile(string filePath, string projectPath)
    {
        try
        {
            using var executionCts = new CancellationTokenSource(TimeSpan.FromMinutes(30));
            
            // Check if virtual environment is configured
            var useVenv = _settingsService.GetSetting<bool>("PythonUseVenv");
            var pythonPath = "python"; // Default to system Python
            
            if (useVenv)
            {
                var venvPath = _settingsService.GetSetting<string>("PythonVenvPath");
                
                // Handle empty or invalid venv paths
                if (string.IsNullOrEmpty(venvPath) || venvPath == "[]" || venvPath == "\"\"")
                {
                    // An empty string, "[]" and "\"\"" are all treated as unset and replaced by
                    // "venv", which is then resolved against the project folder.
                    venvPath = "venv"; // Default to "venv"
                }
                
                // For example, venvPath "env" with projectPath C:\proj gives C:\proj\env, and on
                // Windows the interpreter becomes C:\proj\env\Scripts\python.exe. Only the
                // folder's existence is checked, so a missing python.exe shows up later as a start
                // failure.
                var fullVenvPath = Path.IsPathRooted(venvPath) ? 
                    venvPath : 
                    Path.Combine(projectPath, venvPath);
                
                // Check if Python executable exists in venv
                if (Directory.Exists(fullVenvPath))
                {
                    // Use Python from venv
                    pythonPath = Path.Combine(fullVenvPath, 
                        OperatingSystem.IsWindows() ? "Scripts\\python.exe" : "bin/python");
                    _logger.LogInformation($"Using virtual environment Python at: {pythonPath}");
                }
                else
                {
                    _logger.LogWarning($"Virtual environment not found at {fullVenvPath}, falling back to system Python");
                }
            }
              
            // The -i flag keeps the interpreter in interactive mode after the script ends, so the
            // process, and the 30-minute wait below, lasts until the user leaves the prompt.
            using var process = Process.Start(new ProcessStartInfo
            {
                FileName = pythonPath,
                Arguments = $"-i \"{filePath}\"",
                UseShellExecute = true,
                WorkingDirectory = projectPath,
                CreateNoWindow = false
            });

            if (process == null)
                throw new InvalidOperationException("Failed to start Python process");
            
            // Execution is limited to 30 minutes
            try {
                await process.WaitForExitAsync(executionCts.Token);
            } catch (OperationCanceledException) {
                // Stop the process when the time limit is reached
                try {
                    if (!process.HasExited) {
                        // Kill() here ends only the interpreter process and not any child
                        // processes it started.
                        process.Kill();
                    }
                } catch {}
                
                throw new TimeoutException("Your program took longer than 30 minutes to complete and was automatically stopped. Please check if your program is stuck in a loop or waiting for input. For long running programs please launch the program outside of TeldeLia.");
            }
        }
        catch (Exception ex)
        {
            throw new Exception($"Failed to run Python script: {ex.Message}", ex);
        }
    }
}
