using Microsoft.Extensions.Logging;
using TeldeLia.Services.Interfaces;

namespace TeldeLia.Services;

/// <summary>
/// Service responsible for handling application execution and process management.
/// Manages the execution flow, process monitoring, and compiler output for different types of projects.
/// </summary>
public  class RunService
{
    /// <summary>
    /// Logger instance for the RunService class
    /// </summary>
    private Microsoft.Extensions.Logging.ILogger<RunService> _logger;
    /// <summary>
    /// Compiler service instance
    /// </summary>
    private CompileService _compileService;
    /// <summary>
    /// Settings service instance
    /// </summary>
    private ISettingsService _settingsService;
    /// <summary>
    /// Project handler factory instance
    /// </summary>
    private IProjectHandlerFactory _projectHandlerFactory;

    /// <summary>
    /// Constructor for the RunService class
    /// </summary>
    public RunService(ILogger<RunService> _logger, ISettingsService _settingsService, CompileService _compileService, IProjectHandlerFactory _projectHandlerFactory)
    {
        this._logger = _logger;
        this._settingsService = _settingsService;
        this._compileService = _compileService;
        this._projectHandlerFactory = _projectHandlerFactory;
    }

    /// <summary>
    /// Sets the error text to be displayed
    /// </summary>
    public event Action<string, Exception?>? OnSetErrorText;

    /// <summary>
    /// Sets the request text to be displayed
    /// </summary>
    public event System.Action<string>? OnSetRequestText;

    /// <summary>
    /// Validates a file path to ensure it exists in the file system
    /// </summary>
    /// <param name="filePath">The file path to validate</param>
    /// <returns>True if the path contains a valid filename, false otherwise</returns>
    public bool ValidateFilePath(string filePath)
    {
        // If the path is null or empty, return false
        if (string.IsNullOrEmpty(filePath))
        {
            return false;
        }
        // If the path is not rooted, combine with the local root path
        if (!string.IsNullOrEmpty(filePath) && !Path.IsPathRooted(filePath))
        {
            // A relative path is resolved against LocalRootPath; if that setting is empty,
            // Path.Combine returns the relative path unchanged and the existence checks below run
            // against the process working directory.
            filePath = Path.Combine(_settingsService.GetSetting<string>("LocalRootPath"), filePath);
        }

        // If only a folder name is given (no file), show App Folder Ready message
        if (System.IO.Directory.Exists(filePath))
        {
            // A folder is not runnable, so this reports the ready message through the error event
            // and returns false instead of treating the folder as a missing file.
            OnSetErrorText?.Invoke(GetRunAppReadyMessage(), null);
            return false;
        }

        // Only an existing file passes; a missing file returns false without raising any message.
        return System.IO.File.Exists(filePath);
    }

    /// <summary>
    /// Validates the presence of required project settings
    /// </summary>
    /// <returns>True if all required settings are present, false otherwise</returns>
    public async Task<bool> ValidateProjectSettings()
    {
        var projectPath = _settingsService.GetSetting<string>("LocalRootPath");
        var relativePath = _settingsService.GetSetting<string>("RunFilePath");

        // The root folder is checked first so that a missing project produces the select-folder
        // message even when the run path is also empty.
        if (string.IsNullOrWhiteSpace(projectPath))
        {
            OnSetErrorText?.Invoke("Please first use menu File | Select Folder to open your project.", null);
            return false;
        }

        if (string.IsNullOrWhiteSpace(relativePath))
        {
            OnSetErrorText?.Invoke("Run File Path is not set. Please configure it in settings.", null);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Sets up the necessary paths for running the application
    /// </summary>
    /// <param name="projectPath">The base project path to set up paths from</param>
    /// <returns>A RunPaths object containing the setup paths</returns>
    public RunPaths SetupRunPaths(string projectPath)
    {
        // RunFilePath is read here without checks, so callers are expected to have passed
        // ValidateProjectSettings first; Path.Combine throws if the setting is null.
        var relativePath = _settingsService.GetSetting<string>("RunFilePath");

        return new RunPaths
        {
            TeldeLiaFolder = Path.Combine(projectPath, ".teldelia"),
            RunBatPath = Path.Combine(Path.Combine(projectPath, ".teldelia"), "run.bat"),
            FullPath = Path.Combine(projectPath, relativePath)
        };
    }

    /// <summary>
    /// Gets the message to display when the app is ready to run
    /// </summary>
    /// <returns>A message indicating that the app is almost ready to run</returns>
    public string GetRunAppReadyMessage()
    {
        var projectPath = _settingsService.GetSetting<string>("LocalRootPath");
        // Detect project types
        var projectTypes = DetectProjectTypes(projectPath);
        var hasJava = projectTypes.HasJava;
        var hasHtml = projectTypes.HasHtml;
        var hasPython = projectTypes.HasPython;
        // With no Java, HTML or Python files found (including when detection failed and left every
        // flag false), a generic message is returned instead of a file list.
        if (!hasJava && !hasHtml && !hasPython)
        {
            return "You are almost ready to run your app! You can now use your compiler or IDE to build and run your app. Also see https://product.example/docs/#run..";
        }

        // Build the message
        var fileTypes = new List<string>();
        if (hasJava)
        {
            fileTypes.Add(".java");
        }

        if (hasHtml)
        {
            fileTypes.Add("index.html");
        }

        if (hasPython)
        {
            fileTypes.Add(".py");
        }

        // For a folder with Java and Python files this yields "Click one of these files: .java .
        // .py . Then click the RUN button."
        return $"You are almost ready to run your app! Click one of these files: {string.Join(" . ", fileTypes)} . Then click the RUN button. Also see https://product.example/docs/#run..";
    }

    /// <summary>
    /// Detects the types of projects based on the file extensions in the project folder and subfolders.
    /// </summary>
    /// <param name="projectPath">The path to the project folder</param>
    /// <returns>A ProjectTypes object containing detected project types and their extensions</returns>
    public ProjectTypes DetectProjectTypes(string projectPath)
    {
        var result = new ProjectTypes();

        try
        {
            // Get all files recursively from the project path
            var files = Directory.GetFiles(projectPath, "*.*", SearchOption.AllDirectories);

            foreach (var file in files)
            {
                // Extensions are lowered so ".PY" and ".py" count the same; files without an
                // extension add an empty string to the set.
                var extension = Path.GetExtension(file).ToLowerInvariant();
                result.FileExtensions.Add(extension);

                // Check for project types based on file extensions
                switch (extension)
                {
                    case ".py":
                        result.HasPython = true;
                        break;
                    case ".html":
                        result.HasHtml = true;
                        break;
                    case ".js":
                    case ".ts":
                    case ".jsx":
                    case ".tsx":
                        result.HasJavaScript = true;
                        break;
                    case ".java":
                        result.HasJava = true;
                        break;
                }

                // Check for compiled language files
                if (new[] { ".csproj", ".sln", ".cs", ".cpp", ".c", ".vb", ".fs", ".go", ".rs" }.Contains(extension))
                {
                    result.HasCompiledLanguage = true;
                }
            }

            _logger.LogInformation($"Project type detection results: Python={result.HasPython}, " +
                $"HTML={result.HasHtml}, JavaScript={result.HasJavaScript}, " +
                $"Java={result.HasJava}, Compiled={result.HasCompiledLanguage}");
        }
        catch (Exception ex)
        {
            // Errors are logged and swallowed, so callers always receive a ProjectTypes, possibly
            // with every flag false.
            _logger.LogError(ex, "Error detecting project types");
        }

        return result;
    }

    /// <summary>
    /// Executes the project with the specified settings
    /// Falls back to the run batch file when the file's handler fails
    /// </summary>
    /// <param name="filePath">The file path to run</param>
    /// <param name="paths">The run paths configuration</param>
    public async void RunProject(string filePath, RunPaths paths)
    {
        // Settings are validated before the file so that an unconfigured project reports that
        // problem rather than a missing file.
        if (!await ValidateProjectSettings())
        {
            return;
        }

        if (!ValidateFilePath(filePath))
        {
            return;
        }

        var projectPath = _settingsService.GetSetting<string>("LocalRootPath");
        try
        {
            // The handler chosen by extension runs first; returning here means the batch fallback
            // runs only when creating or running that handler throws.
            var handler = _projectHandlerFactory.CreateHandler(Path.GetExtension(filePath), _settingsService);
            await handler.HandleProject(filePath, projectPath);
            return;
        }
        catch (Exception ex)
        {
            // The handler error is shown, but execution continues into the batch fallback instead
            // of stopping.
            OnSetErrorText?.Invoke(ex.Message, ex);
        }

        // Run the batch file
        if (System.IO.File.Exists(paths.RunBatPath) && new FileInfo(paths.RunBatPath).Length > 0)
        {
            try
            {
                // First run the compiler and command
                var handler = _projectHandlerFactory.CreateHandler(".bat", _settingsService);
                await handler.HandleProject(paths.RunBatPath, projectPath);

                // Extract compiler output path
                var outputFilePath = await _compileService.ExtractCompilerOutputPath(paths.RunBatPath);
                _logger.LogInformation($"Extracted compiler output path: {outputFilePath}");

                // Resolve environment variables in the path and Correct old/incorrect format
                var resolvedPath = outputFilePath;
                // Expanding %VAR% tokens lets run.bat name the output file relative to environment
                // folders.
                resolvedPath = Environment.ExpandEnvironmentVariables(resolvedPath);

                _logger.LogInformation($"Resolved compiler output path: {resolvedPath}");

                // An absolute path appended after the .teldelia folder path holds two drive
                // markers; cutting at one character before the last ":\" keeps the appended path
                // with its drive letter, e.g. "C:\p\.teldelia\D:\out.txt" gives "D:\out.txt".
                if (resolvedPath.Contains(":\\") && resolvedPath.StartsWith(paths.TeldeLiaFolder))
                {
                    var colonIndex = resolvedPath.LastIndexOf(":\\", StringComparison.Ordinal);
                    // colonIndex > 0 guarantees a character before ":\" for the drive letter, and
                    // the upper bound requires something after it.
                    if (colonIndex > 0 && colonIndex < resolvedPath.Length - 2)
                    {
                        resolvedPath = resolvedPath.Substring(colonIndex - 1);
                        _logger.LogInformation($"Fixed incorrectly prefixed absolute path: {resolvedPath}");
                    }
                }

                // Check if the file exists and read it
                if (!string.IsNullOrEmpty(resolvedPath) && System.IO.File.Exists(resolvedPath))
                {
                    _logger.LogInformation($"Reading compiler output from: {resolvedPath}");
                    try
                    {
                        var content = await System.IO.File.ReadAllTextAsync(resolvedPath);
                        // The raw content is sent first, then sent again with a status prefix, so
                        // listeners receive two updates.
                        OnSetRequestText?.Invoke(content);

                        // If there's error output, highlight it
                        if (content.Contains("error") || content.Contains("Error") ||
                            content.Contains("ERROR") || content.Contains("failed") ||
                            content.Contains("Failed"))
                        {
                            OnSetRequestText?.Invoke("Build encountered errors:\n\n" + content);
                        }
                        else
                        {
                            OnSetRequestText?.Invoke("Build completed successfully.\n\n" + content);
                        }
                    }
                    catch (Exception ex)
                    {
                        OnSetRequestText?.Invoke($"Failed to read compiler output: {ex.Message}");
                    }
                }
                else
                {
                    // If we have a run.bat file but no compiler output file
                    var runBatContent = await System.IO.File.ReadAllTextAsync(paths.RunBatPath);
                    // The warning appears only when run.bat declares a Compiler-Output line but no
                    // file was found; otherwise a missing output file is silent.
                    if (runBatContent.Contains("Compiler-Output:", StringComparison.OrdinalIgnoreCase))
                    {
                        OnSetRequestText?.Invoke("Warning: No compiler output file was found. " +
                            "This may indicate a configuration issue or an issue in the batch file.");
                    }
                }
            }
            catch (Exception ex)
            {
                OnSetErrorText?.Invoke($"Failed to run batch file: {ex.Message}", ex);
            }
        }
    }
}
