using System.Diagnostics;
using System.Text;
using TeldeLia.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services;

/// <summary>
/// Compiles a single .java file with javac, then runs the class in its own console window.
/// </summary>
public class JavaProjectHandler : BaseProjectHandler
{
    private readonly ILogger<JavaProjectHandler> _logger;

    public JavaProjectHandler(
        ISettingsService settingsService,
        ILogger<JavaProjectHandler> logger) : base(settingsService)
    {
        _logger = logger;
    }

    protected override string NotAvailableMessage =>
        "Java JDK is not properly installed or not in PATH. " +
        "Please download and install the Java Development Kit (JDK) from " +
        "https://www.oracle.com/java/technologies/downloads/ or https://adoptium.net/, " +
        "then ensure both 'java' and 'javac' executables are available in your PATH.";

    protected override async Task RunFile(string javaFilePath, string projectPath)
    {
        try
        {
            // Step 1: Compile the Java file with error capture
            using var compileProcess = Process.Start(new ProcessStartInfo
            {
                FileName = "javac",
                Arguments = $"-encoding UTF-8 \"{javaFilePath}\"",
                UseShellExecute = false, // false to capture output
                WorkingDirectory = projectPath,
                RedirectStandardError = true, // Redirect stderr to capture compilation errors
                RedirectStandardOutput = true, // Also capture stdout
                CreateNoWindow = true
            });

            // Without -d, javac writes the .class file next to the source, which is why the source
            // folders go on the classpath below. -encoding UTF-8 lets non-ASCII sources compile
            // regardless of the system code page. No time limit applies to this step.
            if (compileProcess == null)
                throw new InvalidOperationException("Failed to start Java compiler");
                
            // Capture the compiler output
            StringBuilder compileOutputBuilder = new();
            StringBuilder compileErrorBuilder = new();
            
            // Null Data marks the end of a stream and is skipped. The handlers must be attached
            // before the Begin...ReadLine calls.
            compileProcess.OutputDataReceived += (sender, e) => {
                if (e.Data != null) {
                    compileOutputBuilder.AppendLine(e.Data);
                }
            };
            
            compileProcess.ErrorDataReceived += (sender, e) => {
                if (e.Data != null) {
                    compileErrorBuilder.AppendLine(e.Data);
                }
            };
            
            // Reading both streams asynchronously keeps javac from blocking on a full pipe while
            // WaitForExitAsync waits.
            compileProcess.BeginOutputReadLine();
            compileProcess.BeginErrorReadLine();
            
            // Wait for compilation to complete
            await compileProcess.WaitForExitAsync();
            
            // Check if compilation succeeded
            if (compileProcess.ExitCode != 0)
            {
                // javac reports errors on stderr; stdout is the fallback only when stderr is
                // empty.
                string errorOutput = compileErrorBuilder.ToString();
                if (string.IsNullOrWhiteSpace(errorOutput))
                {
                    errorOutput = compileOutputBuilder.ToString();
                }
                
                throw new Exception($"Java compilation failed\n{errorOutput}");
            }

            // Create execution CTS with 30-minute limit
            using var executionCts = new CancellationTokenSource(TimeSpan.FromMinutes(30));
            
            // Step 2: Get the package name from the java file
            string className = Path.GetFileNameWithoutExtension(javaFilePath);
            string packageName = "";
            
            // Try to find the package declaration
            try
            {
                var lines = await System.IO.File.ReadAllLinesAsync(javaFilePath, executionCts.Token);
                foreach (var line in lines)
                {
                    // Look for package declaration
                    var trimmedLine = line.Trim();
                    // Example: "package com.example;" → Substring(8, len - 9) drops "package " (8
                    // chars) and the ';', giving "com.example". A trailing comment after the ';'
                    // prevents a match.
                    if (trimmedLine.StartsWith("package ") && trimmedLine.EndsWith(";"))
                    {
                        packageName = trimmedLine.Substring(8, trimmedLine.Length - 9).Trim();
                        break;
                    }
                    
                    // If we find class declaration without package, we're done
                    if (trimmedLine.Contains("class ") && !trimmedLine.StartsWith("//") && !trimmedLine.StartsWith("/*") && !trimmedLine.StartsWith("*"))
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // If we can't read the file, use the default approach
            }
            
            // Create full class name with package
            string fullClassName = string.IsNullOrEmpty(packageName) 
                ? className 
                : $"{packageName}.{className}";
            
            // For classpath, we need the root source directory (parent of the package hierarchy)
            string? javaFileDirectory = Path.GetDirectoryName(javaFilePath) ?? projectPath;
            // Each package segment climbs one folder, e.g. src\com\example\Main.java with package
            // com.example gives src. This assumes the folders mirror the package; the other two
            // entries stay on the classpath either way.
            string classpathRoot = javaFileDirectory;
            
            // If we have a package, go up enough directories to get to the source root
            if (!string.IsNullOrEmpty(packageName))
            {
                try
                {
                    // Count the number of components in the package name
                    var parts = packageName.Split('.');
                    // Go up that many directories to reach the parent of the package
                    for (int i = 0; i < parts.Length; i++)
                    {
                        // Stops at the drive root when the package has more segments than the path
                        // has folders.
                        var parent = Path.GetDirectoryName(classpathRoot);
                        if (parent == null) break;
                        classpathRoot = parent;
                    }
                }
                catch
                {
                    // If anything goes wrong, use the Java file's directory
                    classpathRoot = javaFileDirectory;
                }
            }
            
            // Build classpath - include all possible locations
            var classpathEntries = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                projectPath,
                javaFileDirectory,
                classpathRoot
            };
            
            // Join the unique classpath entries
            string classPath = string.Join(Path.PathSeparator.ToString(), classpathEntries);
            
            // Create the Java command with proper UTF-8 support - using direct console mode
            string javaCommand = $"java -cp \"{classPath}\" {fullClassName}";
            
            // Print debug info before running
            Console.WriteLine($"Executing Java command: {javaCommand}");
            
            // Run by directly using cmd.exe with sequential commands
            using var process = Process.Start(new ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = $"/c start cmd.exe /k \"java -cp \"{classPath}\" {fullClassName} && echo. && echo Press any key to continue... && pause > nul\"",
                UseShellExecute = true,
                WorkingDirectory = projectPath,
                CreateNoWindow = false
            });
            
            // start opens a separate window, so this process is only the short outer cmd.exe and
            // the Java program itself is not tracked. With &&, the pause runs only if java exits
            // with 0; after a failure, /k still keeps the window open.
            if (process == null)
                throw new InvalidOperationException("Failed to start Java process");
            
            // Give the window a moment to open then return
            try {
                // Only gives the window time to appear; the program's run time is neither awaited
                // nor limited.
                await Task.Delay(500);
            } catch (OperationCanceledException) {
                try {
                    if (!process.HasExited) {
                        process.Kill();
                    }
                } catch {}
                throw new TimeoutException("Your program took longer than 30 minutes to complete and was automatically stopped. Please check if your program is stuck in a loop or waiting for input. For long running programs please launch the program outside of TeldeLia.");
            }
        }
        catch (Exception ex)
        {
            throw new Exception($"Failed to run Java program: {ex.Message}", ex);
        }
    }

    /// <summary>
    /// Both java -version and javac -version must start and exit with 0. A missing executable
    /// throws when started, which counts as unavailable. The waits have no timeout.
    /// </summary>
    protected override bool IsAvailable()
    {
        try
        {
            // Check for Java runtime
            bool hasJavaRuntime = false;
            try
            {
                using var javaProcess = Process.Start(new ProcessStartInfo
                {
                    FileName = "java",
                    Arguments = "-version",
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                });
                
                if (javaProcess == null)
                {
                    _logger?.LogWarning("Java runtime check failed: Process could not be started");
                }
                else
                {
                    javaProcess.WaitForExit();
                    hasJavaRuntime = javaProcess.ExitCode == 0;
                    _logger?.LogInformation($"Java runtime check: {(hasJavaRuntime ? "Available" : "Not available")}");
                }
            }
            catch (Exception ex)
            {
                _logger?.LogWarning($"Java runtime check exception: {ex.Message}");
            }

            // Check for Java compiler
            bool hasJavaCompiler = false;
            try
            {
                using var javacProcess = Process.Start(new ProcessStartInfo
                {
                    FileName = "javac",
                    Arguments = "-version",
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                });
                
                if (javacProcess == null)
                {
                    _logger?.LogWarning("Java compiler check failed: Process could not be started");
                }
                else
                {
                    javacProcess.WaitForExit();
                    hasJavaCompiler = javacProcess.ExitCode == 0;
                    _logger?.LogInformation($"Java compiler check: {(hasJavaCompiler ? "Available" : "Not available")}");
                }
            }
            catch (Exception ex)
            {
                _logger?.LogWarning($"Java compiler check exception: {ex.Message}");
            }

            // For Java, we need both the runtime and compiler
            bool result = hasJavaRuntime && hasJavaCompiler;
            _logger?.LogInformation($"Overall Java availability check result: {result}");
            return result;
        }
        catch (Exception ex)
        {
            _logger?.LogError($"Java availability check failed with exception: {ex.Message}");
            return false;
        }
    }
}
