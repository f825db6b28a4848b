/*
 * Handles the main view's commands for sign-in state, the license dialog, the support snapshot and
 * running a user-configured compile script. Settings supply the project root and the script path.
 * External programs are started with redirected output, which is gathered line by line into a
 * locked StringBuilder. Failures are turned into messages through HandleException or the workspace
 * view rather than thrown to the caller. Sign-in first tries a silent refresh and only then opens
 * a login dialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using CSharpToJsonSchema;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Authentication;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions;
using TeldeLia.Services;
using TeldeLia.Services.Endpoints;
using TeldeLia.Services.File;
using TeldeLia.Services.Interfaces;
using TeldeLia.Models;
using Windows.Foundation;
using Windows.UI;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using TeldeLia.Components.Monaco;
using System.Net.Http;
using Refit;
using System.Threading.Channels;
using System.Runtime.CompilerServices;
using System.Timers;
using Microsoft.UI.Dispatching;
using System.Diagnostics;
using TeldeLia.Components.Monaco;
using System.Windows.Input;
using Anthropic;

namespace TeldeLia.Presentation
{
    public partial record MainModel
    {
 		private readonly INavigator _navigator;
        private readonly IDispatcher _dispatcher;
        private readonly ISettingsService _settingsService;
        private readonly SuggestService _suggestService;
        private readonly LLMService _llmService;
        private readonly LLMStatsService _llmStatsService;
        private readonly IAuthenticationService _auth;
        private readonly ITokenCache _tokenCache;
        private readonly TeldeLiaAuthService _teldeLiaAuthService;
        private readonly IUsersEndpoint _usersService;
        private readonly ErrorLogService _errorLogService;
        private readonly IPreparationService _preparationService;
        private readonly DiffService _diffService;
        private readonly IndexService _indexService;
        private readonly SearchService _searchService;
        private readonly FileTreeService _fileTreeService;
        private readonly ReportService _reportService;
        private readonly SelectionService _selectionService;
        private readonly FileSystemService _fileSystemService;
        private readonly RunService _runService;
        private readonly ILogger _logger;
        private bool _searchInsideFiles;
        private CancellationTokenSource? _debounceCts;

        private readonly System.Timers.Timer _elapsedTimer;
        private DateTime _llmStartTime;
        private FileSystemWatcher? _fileSystemWatcher;
        private CancellationTokenSource? _fileSystemCts;
        private FileSystemEventArgs? _fileSystemEvent;
        private readonly object _fileSystemLock = new();
        private MonacoEditor? _workspaceWebView;
        private MonacoDiffEditor? _diffWebView;
        private MonacoManualDiffEditor? _manualDiffWebView;
        private EditorMode _editorMode;
        private bool UpdatesEnabled = false;
        private XamlRoot? _xamlRoot;
        private FrameworkElement? _mainPage;
        public LLMModel? _selectedLLMModel;
        public bool userDidPrep;
        private string _nextStepTip = NextStepTipWithoutFiles;
        private const int MaxProjects = 10;
        private int _recentLogIndex;
        private FileSystemItem? _lastClickedItem = null;
        private MonacoRequestEditor? _requestWebView;
        private DispatcherQueueTimer? _debounceRequestSaveTimer;

        /// <summary>
        /// Static, so this flag is shared by every MainModel instance in the process, not kept per
        /// instance.
        /// </summary>
        private static bool _isSendInProgress = false;

 		private string role = "user";
 		private string requestText = "";
 		private string body = "";
 		private bool isFollowup = false;
        /// <summary>
        /// Relative to the project root.
        /// </summary>
        private string _requestPath = Path.Combine(".teldelia", "request.txt");
        /// <summary>
        /// Lives in the same ".teldelia" folder as the request file and is also relative to the
        /// project root.
        /// </summary>
        private static readonly string REQUIREMENTS_PATH = Path.Combine(".teldelia", "requirements.txt");
        private bool _newDependenciesDetected = false;
        private const string PACKAGE_JSON_PATH = "package.json";
        /// <summary>
        /// Used as the starting value of _nextStepTip, which is declared above it; a const can be
        /// referenced before its declaration.
        /// </summary>
        private const string NextStepTipWithoutFiles = "To create a new app use File | New Project. To work with existing code use File | Open Folder. Use gear icon to set app color theme.";
        /// <summary>
        /// Starts as false. LoggedIn and LoggedOut are the only shown code that changes it, through
        /// SetAsync.
        /// </summary>
        public IState<bool> IsAuthenticated =>
            State<bool>.Value(this, () => false);
 
        /// <summary>
        /// Only asks the authentication service to log out, passing the UI dispatcher; it does not
        /// change IsAuthenticated itself.
        /// </summary>
        public async Task HandleLogout()
        {
            await _auth.LogoutAsync(_dispatcher);
        }

        private async Task LoggedOut()
        {
            await IsAuthenticated.SetAsync(false, default);
        }
 
        /// <summary>
        /// A silent refresh is tried first so a still-valid session skips the dialog. Otherwise
        /// LoginModel opens as a dialog and its bool result is awaited. SomeOrDefault yields false
        /// when the dialog closes without a value, so a dismissed dialog counts as not signed in.
        /// </summary>
        public async Task<bool> HandleLogin()
        {
            var authenticated = await _auth.RefreshAsync();
            if (!authenticated)
            {
                var response = await _navigator.NavigateViewModelForResultAsync<LoginModel, bool>(this, Qualifiers.Dialog);
                var result = await response.AsResult();
                authenticated = result.SomeOrDefault();
            }
            return authenticated;
        }

        private async Task LoggedIn()
        {
            await IsAuthenticated.SetAsync(true, default);
        }
        
        /// <summary>
        /// The read and the dialog run through the dispatcher. Any read or display error goes to
        /// HandleException with the fixed asset path in the message.
        /// </summary>
        public async Task HandleLicenseCommand()
        {

            await _dispatcher.ExecuteAsync(async ct =>
            {
                try
                {
                    // The path is resolved against the program's folder, not the project folder.
                    string path = Path.Combine(AppContext.BaseDirectory, "Assets", "License.txt");
                    string license = await TeldeLia.Services.File.Utils.ReadFile(path);
                    await _navigator.ShowMessageDialogAsync(this, content: license, title: "License Agreement", buttons: new[] { new DialogAction("Close") });
                }
                catch (Exception ex)
                {
                    await HandleException("Unable to load the license agreement. File path: Assets/License.txt", ex);
                }
            });
        }

        /// <summary>
        /// Returns early when RetainUnsavedChanges reports true, so nothing is written while edits
        /// are kept pending. Sections are written in a fixed order: request, workspace, every
        /// setting as "key: value", then each checked file under a header with its full path.
        /// </summary>
        public async Task HandleSupportSnapshot()
        {
            if (await RetainUnsavedChanges())
            {
                return;
            }
            var snapshotContent = new StringBuilder();
            snapshotContent.AppendLine("========== request ==========");
            snapshotContent.AppendLine(await GetRequest());
            snapshotContent.AppendLine("========== workspace ==========");
            snapshotContent.AppendLine(await GetWorkspaceText());
            snapshotContent.AppendLine("========== settings ==========");
            var allSettings = _settingsService.GetAllSettings();
            foreach (var kvp in allSettings)
            {
                snapshotContent.AppendLine($"{kvp.Key}: {kvp.Value}");
            }
            var checkedFiles = _selectionService.GetSelectedFiles();
            foreach (var file in checkedFiles)
            {
                snapshotContent.AppendLine($"========== {file.FullPath} ==========");
                // A file that cannot be read adds an error line in its place rather than stopping
                // the snapshot, so the other files are still included.
                try
                {
                    snapshotContent.AppendLine(await TeldeLia.Services.File.Utils.ReadFile(file.FullPath));
                }
                catch (Exception ex)
                {
                    snapshotContent.AppendLine($"Error reading file: {ex.Message}");
                }
            }
            snapshotContent.AppendLine("========== end ==========");
            var fname = "support_snapshot.txt";
            // The file name is fixed and the file is saved under the user's Documents folder. The
            // message names that path.
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create), fname);
            await TeldeLia.Services.File.Utils.SaveCodeToFile(path, snapshotContent.ToString());
            // Replaces the workspace content with a notice naming the saved path.
            await SetWorkspacePlainText($"{path} file created.\r\nThis file can be useful at your option to send to tech support.\r\nThe file shows the settings, Request text, and checked code files.");
        }

 
        
        /// <summary>
        /// Gets or sets a flag indicating whether new dependencies were detected during development
        /// </summary>
        private bool NewDependenciesDetected { get => _newDependenciesDetected; set => _newDependenciesDetected = value; }
            
        /// <summary>
        /// Checks if the import name is a local module
        /// </summary>
        private bool IsInternalImport(string importName, string[] pythonFiles)
        {
            string baseModule = importName.Split('.')[0];
            foreach (var file in pythonFiles)
            {
                if (Path.GetFileNameWithoutExtension(file).Equals(baseModule, StringComparison.OrdinalIgnoreCase))
                {
                    _logger.LogInformation("Found internal import: " + importName + " -> " + file);
                    return true;
                }
                // GetDirectoryName returns null for a root path, and GetFileName(null) returns
                // null, which is why dirName is null-checked before comparing.
                string dirName = Path.GetFileName(Path.GetDirectoryName(file));
                if (dirName != null && dirName.Equals(baseModule, StringComparison.OrdinalIgnoreCase))
                {
                    _logger.LogInformation("Found internal package import: " + importName + " in directory " + dirName);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs an external process and collects its output
        /// </summary>
        private async Task<ProcessResult> RunProcessAsync(string fileName, string arguments, string workingDirectory, string operationName)
        {
            // Debug: Log all the parameters
            _logger.LogInformation($"Running process: fileName='{fileName}', arguments='{arguments}', workingDir='{workingDirectory}'");
            StringBuilder output = new StringBuilder();
            
            try
            {
                // Verify any null parameters
                if (string.IsNullOrEmpty(fileName))
                {
                    _logger.LogError("Process filename is null or empty");
                    return new ProcessResult(false, "Error: Process filename is null or empty");
                }
                
                if (string.IsNullOrEmpty(workingDirectory))
                {
                    _logger.LogError("Working directory is null or empty");
                    return new ProcessResult(false, "Error: Working directory is null or empty");
                }
                
                // Check if directory exists
                if (!Directory.Exists(workingDirectory))
                {
                    _logger.LogError($"Working directory does not exist: '{workingDirectory}'");
                    return new ProcessResult(false, $"Error: Working directory does not exist: '{workingDirectory}'");
                }
                
                using (Process process = new Process())
                {
                    process.StartInfo = new ProcessStartInfo
                    {
                        FileName = fileName,
                        Arguments = arguments,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        CreateNoWindow = true,
                        WorkingDirectory = workingDirectory
                    };
                    
                    _logger.LogInformation($"Process configured with StartInfo: {process.StartInfo.FileName} {process.StartInfo.Arguments}");
                    
                    // Output events arrive on worker threads, possibly at the same time as error
                    // events, so both handlers lock the shared builder.
                    process.OutputDataReceived += (sender, e) => 
                    {
                        if (!string.IsNullOrEmpty(e.Data))
                        {
                            lock (output) output.AppendLine(e.Data);
                            _logger.LogInformation($"[{operationName}] {e.Data}");  
                        }
                    };
                    
                    process.ErrorDataReceived += (sender, e) => 
                    {
                        if (!string.IsNullOrEmpty(e.Data))
                        {
                            lock (output) output.AppendLine($"ERROR: {e.Data}");
                            _logger.LogError($"[{operationName}] {e.Data}");  
                        }
                    };
                    
                    // Start the process
                    _logger.LogInformation($"Starting process...");
                    process.Start();
                    _logger.LogInformation($"Process started with ID: {process.Id}");
                    
                    // Begin reading output
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                    
                    // Wait for exit
                    _logger.LogInformation($"Waiting for process to exit...");
                    await process.WaitForExitAsync();
                    _logger.LogInformation($"Process exited with code: {process.ExitCode}");
                    
                    // Return results
                    return new ProcessResult(process.ExitCode == 0, output.ToString());
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {operationName}: {ex.GetType().Name} - {ex.Message}");
                if (ex.InnerException != null)
                {
                    _logger.LogError($"Inner exception: {ex.InnerException.GetType().Name} - {ex.InnerException.Message}");
                }
                
                output.AppendLine($"Exception: {ex.Message} ({ex.GetType().Name})");
                return new ProcessResult(false, output.ToString());
            }
        }
        /// <summary>
        /// Each call runs project-type detection again on the given path; nothing is cached here.
        /// </summary>
        private bool IsPythonProject(string projectPath)
        {
            return _runService.DetectProjectTypes(projectPath).HasPython;
        }

        private bool IsHTMLProject(string projectPath)
        {
            return _runService.DetectProjectTypes(projectPath).HasHtml;
        }
        
        /// <summary>
        /// Needs both LocalRootPath and CompileFilePath to be set and the script to exist, checked
        /// in that order with a separate message for each. A failing build's text is placed into
        /// the request, while a clean build shows a short message and then calls OnRecent.
        /// </summary>
        public async Task HandleCompile()
        {
            string? folder = _settingsService.GetSetting<string>("LocalRootPath");
            string? compilePath = _settingsService.GetSetting<string>("CompileFilePath");
            
            if (string.IsNullOrWhiteSpace(folder))
            {
                await HandleException("Please first use menu File | Select Folder.", null);
                return;
            }
            
            if (string.IsNullOrWhiteSpace(compilePath))
            {
                await HandleException("Compile File Path is not set. Please configure it in settings.", null);
                return;
            }
            
            // For example, root "C:\proj" and "build.bat" give "C:\proj\build.bat". If
            // CompileFilePath is itself rooted, Path.Combine returns it unchanged and the root is
            // ignored.
            string fullPath = Path.Combine(folder, compilePath);
            if (!File.Exists(fullPath))
            {
                await HandleException($"Please create {fullPath}. Example:\njavac MyProgram.java", null);
                return;
            }

            try
            {
                // Show build starting message
                await SetWorkspacePlainText("Building...", true);
                
                //
                // IMPORTANT: The project folder needs to be granted Capability in AppxManifest.xml
                //
                // In order to start the process we need to copy the file to a temp folder
                string tempPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(fullPath));
                // Copy file without preserving any special attributes
                System.IO.File.WriteAllText(tempPath, File.ReadAllText(fullPath), new System.Text.UTF8Encoding(false));

                // When the timeout fires, WaitForExitAsync throws OperationCanceledException,
                // which is turned into a TimeoutException below.
                using (var cts = new CancellationTokenSource(TimeSpan.FromMinutes(30))) // 30 minute timeout
                {
                    // Set up the process
                    var process = new Process
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            FileName = "cmd.exe",
                            Arguments = $"/c \"{tempPath}\"",
                            UseShellExecute = false,  // Changed to false to allow output redirection
                            WorkingDirectory = Path.GetDirectoryName(fullPath),
                            RedirectStandardError = true,
                            RedirectStandardOutput = true,
                            CreateNoWindow = true
                        }
                    };

                    // Capture process output
                    var outputBuilder = new StringBuilder();

                    process.OutputDataReceived += (s, e) =>
                    {
                        if (!string.IsNullOrEmpty(e.Data))
                        {
                            // Both handlers lock the same builder because the two streams are read
                            // on separate threads.
                            lock (outputBuilder) outputBuilder.AppendLine(e.Data);
                        }
                    };

                    process.ErrorDataReceived += (s, e) =>
                    {
                        if (!string.IsNullOrEmpty(e.Data))
                        {
                            lock (outputBuilder) outputBuilder.AppendLine(e.Data);
                        }
                    };

                    try
                    {
                        // Start the process
                        if (!process.Start())
                        {
                            throw new InvalidOperationException("Failed to start process");
                        }

                        // Begin reading output
                        process.BeginOutputReadLine();
                        process.BeginErrorReadLine();

                        // Wait for the process to exit with a timeout
                        await process.WaitForExitAsync(cts.Token);
                        await Task.Delay(250); // wait for build_output.txt to be created
                        
                        // Check for build output file
                        // IMPORTANT: The "c:\temp\build" path needs to be Authorized in AppxManifest.xml
                        var buildOutputPath = Path.Combine("c:\\temp\\build", "build_output.txt");
                        _logger.LogInformation($"Checking for build output at: {buildOutputPath}");
                        string buildOutput = "Build output not found.";
                        
                        if (File.Exists(buildOutputPath))
                        {
                            _logger.LogInformation("Found build output file, reading contents...");
                            buildOutput = await File.ReadAllTextAsync(buildOutputPath);
                            // An existing but empty or whitespace-only file is replaced by a fixed
                            // message, so the text shown is never blank.
                            if (string.IsNullOrWhiteSpace(buildOutput))
                            {
                                buildOutput = "Build completed successfully with no output.";
                            }
                        }
                        else
                        {
                            _logger.LogWarning($"Build output file not found at {buildOutputPath}");
                        }
                        
                        // Clear workspace and show results

                        await ClearWorkspace();

                        // A non-zero exit code counts as failure. The console output, if any,
                        // comes first, then the build file text, and the combined text goes into
                        // the request via SetRequest.
                        if (process.ExitCode != 0)
                        {
                            var buildResult = new StringBuilder();
                            
                            // Add process output if exists
                            var processOutput = outputBuilder.ToString().Trim();
                            if (!string.IsNullOrWhiteSpace(processOutput))
                            {
                                buildResult.AppendLine("Process Output:");
                                buildResult.AppendLine(processOutput);
                                buildResult.AppendLine();
                            }
                            
                            // Add build output
                            buildResult.AppendLine("Build Output:");
                            buildResult.AppendLine(buildOutput);
                            
                            await SetRequest(buildResult.ToString());
                        }
                        else
                        {
                            await SetWorkspacePlainText($"No compile errors.", true);
                            await OnRecent();
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        try
                        {
                            if (!process.HasExited)
                            {
                                process.Kill();
                            }
                        }
                        catch { /* Best effort kill */ }
                        throw new TimeoutException("Your program took longer than 30 minutes to complete and was automatically stopped. Please check if your program is stuck in a loop or waiting for input. For long running programs please launch the program outside of TeldeLia.");
                    }
                    finally
                    {
                        try
                        {
                            // A temp file that cannot be deleted is left behind silently rather
                            // than turning a finished build into an error.
                            File.Delete(tempPath);
                        }
                        catch { }
                        // The process is not in a using block, so it is disposed here on every
                        // path, including timeout and a failed start.
                        process.Dispose();
                    }
                }
            }
            catch (Exception error)
            {
                 await HandleException("Failed to start compile process: " + error.Message, error);
            }
        }
    }
}
