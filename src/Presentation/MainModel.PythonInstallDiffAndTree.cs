/*
 * Runs the Python dependency install, shows pending code changes in the diff editors, and manages
 * the project's file tree and ignore patterns. An install reads its venv options from settings and
 * checks requirements.txt. It then chooses pip from the virtual environment or from PATH, runs it
 * while a two-second timer appends progress lines, and reports success (with `pip list`) or
 * failure to the workspace text. Diff display takes the diff service's current change and sends it
 * to a saved-file view, a plain editor, the manual diff editor or the side-by-side diff. Edits in
 * either diff view then mark that change as changed and enable Save. Opening a project stores
 * LocalRootPath before the tree loads, and ignore actions append to the IgnorePatterns setting
 * before the tree reloads.
 */
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Microsoft.Extensions.Logging;
using Windows.UI.Text;
using TeldeLia.Services.File;
using FM = TeldeLia.Services.File.Utils;
using TeldeLia.Models;
using TeldeLia.Services;
using TeldeLia.Services.Paths;
using System.Text;
using System.Text.Json;
using Windows.Storage.Pickers;
using WinRT.Interop;  // Added for window handle interop
using TeldeLia.Components.Monaco;
using TeldeLia.Services.Endpoints;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.LLMs;
using System.Text.Encodings.Web;
using System.Text.Json.Nodes;
using Windows.Storage;
using Windows.Storage.AccessCache;
using Microsoft.Web.WebView2.Core;
using System.Text.Json.Serialization;
using System.Collections.Concurrent;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Anthropic;
using Windows.UI;
using HtmlAgilityPack;
using Windows.ApplicationModel.DataTransfer;
using Microsoft.UI.Windowing;
using Refit;

namespace TeldeLia.Presentation;

public partial record MainModel
{
    /// <summary>
    /// Gets a value indicating whether the diff is dirty.
    /// </summary>
    public IState<bool> IsDiffDirty => State<bool>.Value(this, () => false);

    /// <summary>
    /// Gets a value indicating whether the manual diff is dirty.
    /// </summary>
    public IState<bool> IsManualDiffDirty => State<bool>.Value(this, () => false);

    /// <summary>
    /// Handles failed JavaScript dependency installation
    /// </summary>
    private async Task HandleFailedJavaScriptInstallation(ProcessResult installResult, string packageManager)
    {
        // The raw process output goes to three places: the error log, the workspace text under a
        // header naming the package manager, and the error text. NextStepTip is then cleared, so
        // no follow-up hint is shown after a failure.
        _logger.LogError($"Failed to install JavaScript dependencies: {installResult.Output}");
        
        var resultBuilder = new StringBuilder();
        resultBuilder.Append($"INSTALLATION FAILED using {packageManager}.\n");
        resultBuilder.Append(installResult.Output);
        
        await AppendWorkspacePlainText(resultBuilder.ToString());
        await SetErrorText($"Failed to install {packageManager} dependencies: {installResult.Output}");
        NextStepTip = "";
    }

    /// <summary>
    /// Determines whether a project is a JavaScript/TypeScript project based on file presence
    /// </summary>
    private bool IsJavaScriptProject(string projectPath)
    {
        try
        {
            // All four recursive searches and the package.json check run before the result is
            // combined, so a large tree is walked four times even when the first search already
            // matched. Any one hit makes the project count as JavaScript/TypeScript.
            bool hasJsFiles = Directory.GetFiles(projectPath, "*.js", SearchOption.AllDirectories).Length > 0;
            bool hasPackageJson = File.Exists(Path.Combine(projectPath, PACKAGE_JSON_PATH));
            bool hasTsFiles = Directory.GetFiles(projectPath, "*.ts", SearchOption.AllDirectories).Length > 0;
            bool hasJsxFiles = Directory.GetFiles(projectPath, "*.jsx", SearchOption.AllDirectories).Length > 0;
            bool hasTsxFiles = Directory.GetFiles(projectPath, "*.tsx", SearchOption.AllDirectories).Length > 0;
            
            return hasJsFiles || hasPackageJson || hasTsFiles || hasJsxFiles || hasTsxFiles;
        }
        catch (Exception ex)
        {
            // Any exception from the searches, such as an unreadable subfolder or a missing path,
            // is logged and treated as "not a JavaScript project" rather than passed to the
            // caller.
            _logger.LogError(ex, "Error checking if project is a JavaScript project");
            return false;
        }
    }

    /// <summary>
    /// Validates that the project path exists and is valid
    /// </summary>
    /// <param name="projectPath">The project path to validate</param>
    /// <returns>True if valid, false otherwise</returns>
    private async Task<bool> ValidateProjectPath(string projectPath)
    {
        // The checks run in order: a null or empty path fails first, so the existence check never
        // sees it. Both failures show the error text and return false rather than throwing.
        if (string.IsNullOrEmpty(projectPath))
        {
            _logger.LogError("Project path is null or empty");
            await SetErrorText("Invalid project path. Please open a valid project.");
            return false;
        }

        if (!Directory.Exists(projectPath))
        {
            _logger.LogError($"Project directory does not exist: {projectPath}");
            await SetErrorText($"Project directory does not exist: {projectPath}");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Validates that the requirements file exists
    /// </summary>
    /// <param name="projectPath">The project path</param>
    /// <returns>True if the requirements file exists, false otherwise</returns>
    private async Task<bool> ValidateRequirementsFile(string projectPath)
    {
        var requirementsPath = Path.Combine(projectPath, REQUIREMENTS_PATH);
        _logger.LogInformation($"Looking for requirements file at: {requirementsPath}");
        
        // Only the file's presence is checked here. An empty file passes, and
        // InstallPythonDependencies deals with that case later.
        if (!File.Exists(requirementsPath))
        {
            _logger.LogWarning($"Requirements file not found at: {requirementsPath}");
            await SetErrorText("requirements.txt not found. Please run dependency detection first.");
            return false;
        }
        
        _logger.LogInformation($"Found requirements file at: {requirementsPath}");
        return true;
    }

    /// <summary>
    /// Configures virtual environment settings
    /// </summary>
    /// <param name="projectPath">The project path</param>
    /// <returns>Tuple with virtualEnv enabled status and venv name</returns>
    private async Task<(bool virtualEnv, string venvPath)> ConfigureVirtualEnvironment(string projectPath)
    {
        // No disk access happens here. The result is always (true, setting or "venv"), so the
        // caller always gets venv use enabled whatever the stored PythonUseVenv value is.
        _logger.LogWarning("ConfigureVirtualEnvironment called directly, which is deprecated");
        var venvPath = _settingsService.GetSetting<string>("PythonVenvPath") ?? "venv";
        return (true, venvPath);
    }

    /// <summary>
    /// Sets up a virtual environment if needed
    /// </summary>
    /// <param name="projectPath">The project path</param>
    /// <param name="venvPath">The name of the virtual environment</param>
    /// <returns>True if successful, false otherwise</returns>
    private async Task<bool> SetupVirtualEnvironment(string projectPath, string venvPath)
    {
        // If venvPath is absolute, use it directly. Otherwise, join with projectPath.
        string fullVenvPath = Path.IsPathRooted(venvPath)
            ? venvPath
            : Path.Combine(projectPath, venvPath);
        // When the folder already exists, none of the checks below run and the method returns true
        // at once. An existing folder is taken as a usable venv without looking inside it.
        _logger.LogInformation($"Setting up virtual environment at: {fullVenvPath}");

        if (!Directory.Exists(fullVenvPath))
        {
            await AppendWorkspacePlainText($"Creating virtual environment at {fullVenvPath}...");

            // The venv-module probe runs before the version probe. Each one stops the setup with
            // its own error text, so only the first failing check is reported.
            var venvCheckResult = await RunProcessAsync("python", "-c \"import venv\"", projectPath, "Checking venv module");
            if (!venvCheckResult.Success)
            {
                await SetErrorText("Python venv module not available. Please install Python with venv support.");
                return false;
            }

            var pythonCheckResult = await RunProcessAsync("python", "--version", projectPath, "Checking Python version");
            if (!pythonCheckResult.Success)
            {
                await SetErrorText($"Python check failed. Make sure Python is installed and in your PATH: {pythonCheckResult.Output}");
                return false;
            }

            // Quote characters are stripped so the path cannot break out of the quoted argument.
            // Because the process runs in projectPath, a relative venvPath is created under the
            // project, which matches fullVenvPath above.
            var venvResult = await RunProcessAsync("python", $"-m venv \"{venvPath?.Replace("\"", string.Empty)}\"", projectPath, "Creating virtual environment");
            if (!venvResult.Success)
            {
                await SetErrorText($"Failed to create virtual environment: {venvResult.Output}");
                return false;
            }

            await AppendWorkspacePlainText(venvResult.Output);
        }
        
        return true;
    }

    /// <summary>
    /// Main method to install Python dependencies from a requirements file
    /// </summary>
    private async Task InstallPythonDependencies(string projectPath, bool useVenv, string venvPath)
    {
        // Both incoming arguments are replaced here by the stored settings, so the values callers
        // pass in have no effect on the install.
        useVenv = _settingsService.GetSetting<bool>("PythonUseVenv");
        venvPath = _settingsService.GetSetting<string>("PythonVenvPath");
        // "[]" and a pair of quote characters are treated as empty stored values, like null or "".
        // All of these fall back to the relative folder "venv".
        if (string.IsNullOrEmpty(venvPath) || venvPath == "[]" || venvPath == "\"\"")
        {
            venvPath = "venv"; // This is the default relative path
        }
        await AppendWorkspacePlainText($"Installing dependencies...");
        _logger.LogInformation("Starting dependency installation");
        _logger.LogInformation($"Project path: '{projectPath}', useVenv: {useVenv}, venvPath: '{venvPath}'");
        
        if (useVenv)
        {
            var fullVenvPath = Path.Combine(projectPath, venvPath);
            _logger.LogInformation($"Using virtual environment at: '{fullVenvPath}'");
            // These lines only log. A missing venv folder does not stop the install here, and the
            // pip path is still built from it below.
            _logger.LogInformation($"Virtual environment exists: {Directory.Exists(fullVenvPath)}");
        }
        else
        {
            _logger.LogInformation("Not using virtual environment");
        }
        
        // Validate requirements file
        var requirementsPath = Path.Combine(projectPath, REQUIREMENTS_PATH);
        _logger.LogInformation($"Requirements path: '{requirementsPath}'");
        // A missing requirements file is reported as workspace text, not as error text, and the
        // tip is cleared.
        if (!File.Exists(requirementsPath))
        {
            _logger.LogWarning($"Requirements file not found at: {requirementsPath}");
            await AppendWorkspacePlainText($"No requirements.txt file found. Please run 'Create/Update Dependencies' first.");
            NextStepTip = "";
            return;
        }
        
        var content = await File.ReadAllLinesAsync(requirementsPath);
        // A file that has only blank or whitespace lines counts as empty. In that case the tip
        // points the user to running the app, because there is nothing to install.
        if (content.Length == 0 || content.All(string.IsNullOrWhiteSpace))
        {
            // No dependencies to install
            _logger.LogWarning("Requirements file is empty");
            await AppendWorkspacePlainText("The requirements file is empty. No dependencies to install.");
            NextStepTip = "To run your app, select the appropriate file and click the RUN button. Also see https://app.example/docs/#run.";
            return;
        }
        
        // Get appropriate pip command
        var pipCommand = GetPipCommand(useVenv, venvPath, projectPath);
        
        // Check pip availability only when not using venv
        if (!useVenv)
        {
            // The PATH pip is probed only when no venv is in use. The venv pip is used straight
            // from the path GetPipCommand built, with no prior check that it exists.
            var pipCheckResult = await RunProcessAsync("pip", "--version", projectPath, "Checking pip version");
            if (!pipCheckResult.Success)
            {
                await SetErrorText($"Pip check failed. Make sure pip is installed and in your PATH: {pipCheckResult.Output}");
                return;
            }
        }
        
        await AppendWorkspacePlainText($"Running: {pipCommand} install -r {REQUIREMENTS_PATH}\nThis may take a few moments...");
        
        // Create and start progress timer
        var progressTimer = CreateProgressTimer();
        
        try
        {
            // The timer starts just before pip runs and stops as soon as pip returns, so progress
            // lines appear only while the install is running. Dispose in the finally block also
            // stops the timer if RunProcessAsync throws before Stop is reached.
            progressTimer.Start();
            var installResult = await RunProcessAsync(pipCommand, $"install -r \"{REQUIREMENTS_PATH}\"", projectPath, "Installing dependencies");
            progressTimer.Stop();

            // Handle installation result
            await HandleInstallationResult(installResult, pipCommand, projectPath);
        }
        finally
        {
            // Ensure timer is stopped even if an exception occurs
            progressTimer?.Dispose();
        }
    }

    /// <summary>
    /// Gets the appropriate pip command based on venv settings
    /// </summary>
    private string GetPipCommand(bool useVenv, string venvPath, string projectPath)
    {
        // Example: on Windows, with projectPath C:\proj and venvPath "venv", the result is
        // C:\proj\venv\Scripts\pip.exe. On other systems, with /home/u/proj and "venv", it is
        // /home/u/proj/venv/bin/pip. A rooted venvPath is used as given, without the project path
        // in front.
        if (!useVenv)
        {
            return "pip";
        }
        
        // Get full virtual environment path
        var fullVenvPath = Path.IsPathRooted(venvPath) 
            ? venvPath 
            : Path.Combine(projectPath, venvPath);
        
        // Use platform-specific path for both Windows and non-Windows
        if (OperatingSystem.IsWindows())
        {
            return Path.Combine(fullVenvPath, "Scripts", "pip.exe");
        }
        else // macOS, Linux etc.
        {
            return Path.Combine(fullVenvPath, "bin", "pip");
        }
    }

    /// <summary>
    /// Creates a timer to show progress
    /// </summary>
    private System.Timers.Timer CreateProgressTimer()
    {
        // System.Timers.Timer raises Elapsed on thread-pool threads every 2000 ms until it is
        // stopped. The caller has to start it, because a new timer is not enabled.
        var timer = new System.Timers.Timer(2000); // 2 seconds
        // The counter lives in the closure, so each timer made here cycles on its own from 0 to 9.
        // The first tick shows the spinner character at index 1, because the counter is advanced
        // before it is used.
        int progressDots = 0;
        string[] spinChars = new[] { "⠋", "⠙", "⠹", "⠸", "⠼", "⠴", "⠦", "⠧", "⠇", "⠏" };
        
        // The handler is an async lambda on an event, so Elapsed does not wait for the append. If
        // an append takes longer than the interval, ticks can overlap.
        timer.Elapsed += async (sender, e) => {
            progressDots = (progressDots + 1) % spinChars.Length;
            await AppendWorkspacePlainText("Installing dependencies " + spinChars[progressDots] + "\nThis may take a few minutes depending on the packages being installed.");
        };
        
        return timer;
    }

    /// <summary>
    /// Handles the result of the dependency installation
    /// </summary>
    private async Task HandleInstallationResult(ProcessResult installResult, string pipCommand, string projectPath)
    {
        // The branch depends only on the process Success flag. The output text is not examined to
        // decide between success and failure.
        if (installResult.Success)
        {
            await HandleSuccessfulInstallation(installResult, pipCommand, projectPath);
        }
        else
        {
            await HandleFailedInstallation(installResult);
        }
    }

    /// <summary>
    /// Handles successful dependency installation
    /// </summary>
    private async Task HandleSuccessfulInstallation(ProcessResult installResult, string pipCommand, string projectPath)
    {
        _logger.LogInformation("Python dependencies installed successfully");
        
        var resultBuilder = new StringBuilder();
        // The verbatim string keeps its source indentation, so the leading spaces on each line
        // appear in the workspace text as written.
        resultBuilder.Append(@"✓ INSTALLATION COMPLETE
                All Python dependencies were installed successfully!

                Installation Details:
                -------------------
                " + installResult.Output);
        
        await AppendWorkspacePlainText(resultBuilder.ToString());
        
        // Get list of installed packages
        var listResult = await RunProcessAsync(pipCommand, "list", projectPath, "Listing installed packages");
        
        // `pip list` runs with the same pip that did the install, so it lists the venv's packages
        // when a venv is in use. If the listing fails, nothing more is appended and NextStepTip
        // keeps its current value.
        if (listResult.Success)
        {
            resultBuilder.Clear();
            resultBuilder.Append(@"
                    Installed Packages:
                    ---------------------
                    " + listResult.Output + @"
                    To run your app, select the appropriate file and click the RUN button. Also see https://app.example/docs/#run.");
            
            await AppendWorkspacePlainText(resultBuilder.ToString());
            NextStepTip = "";
        }
    }

    /// <summary>
    /// Handles failed dependency installation
    /// </summary>
    private async Task HandleFailedInstallation(ProcessResult installResult)
    {
        _logger.LogError($"Failed to install Python dependencies: {installResult.Output}");
        
        var resultBuilder = new StringBuilder();
        // As in the success message, the verbatim text carries its indentation into the output.
        // The full pip output is shown both here and in the error text.
        resultBuilder.Append(@"INSTALLATION FAILED
                =====================

                There was a problem installing the dependencies.

                Error details:
                ---------------
                " + installResult.Output);
        
        await AppendWorkspacePlainText(resultBuilder.ToString());
        await SetErrorText($"Failed to install dependencies: {installResult.Output}");
        NextStepTip = "";
    }
    
    /// <summary>
    /// Installs Python dependencies from requirements.txt.
    /// </summary>
    public async Task InstallDependenciesCommand()
    {
        // The false and the venv path passed here are overwritten inside
        // InstallPythonDependencies, which rereads both from settings. The project root comes from
        // LocalRootPath.
        await InstallPythonDependencies(_settingsService.GetSetting<string>("LocalRootPath"), false, _settingsService.GetSetting<string>("PythonVenvPath"));
    }

    /// <summary>
    /// There are four possible outcomes. The check fails when user info cannot be fetched or the
    /// remaining balance is below tokenCount. It passes with no prompt below the TokenNotice
    /// setting. Otherwise it depends on the user's approval. Example: remaining 10000 and
    /// TokenNotice 5000 give true at once for 3000 tokens, a dialog for 6000, and a low-balance
    /// dialog for 12000.
    /// </summary>
    private async Task<bool> CheckTokenCountCCMode(long tokenCount)
    {
        ApiResponse<UserInfoResponse> userInfo = await _usersService.GetUserInfo(CancellationToken.None);
        if (!userInfo.IsSuccessStatusCode || userInfo.Content == null)
        {
            await SetErrorText("Can't receive user info from server. Did you select CC from the LLM drop list on the stausbar?");
            return false;
        }

        int ccModeRemainingLimit = userInfo.Content.CCModeLimitRemaining;
        if (ccModeRemainingLimit < tokenCount)
        {
            await ShowCCModeLowBalanceDialog(ccModeRemainingLimit);
            return false;
        }

        int tokenNotice = _settingsService.GetSetting<int>("TokenNotice");
        if (tokenCount < tokenNotice)
        {
            return true;
        }

        return await ShowCCModeTokenSpendDialog(tokenCount, ccModeRemainingLimit);
    }

    /// <summary>
    /// The dialog is awaited before the error text is set, so the user closes the balance notice
    /// first and then sees the error.
    /// </summary>
    private async Task ShowCCModeLowBalanceDialog(int ccModeRemainingLimit)
    {
        await _navigator.ShowMessageDialogAsync<string>(this,
            title: "Insufficient Credits",
            content: $"Insufficient credits. Please add credits in the account portal to continue using CC mode. CC tokens remaining: {ccModeRemainingLimit}",
            buttons: [new DialogAction("Ok")]
        );
        await SetErrorText("LLM responded — received empty response from server. Possibly due to negative CC balance.");
    }

    /// <summary>
    /// Only the "Approve" button counts as consent. "Abort", or any other result including a
    /// dismissed dialog, returns false.
    /// </summary>
    private async Task<bool> ShowCCModeTokenSpendDialog(long tokenCount, int ccModeRemainingLimit)
    {
        return await _navigator.ShowMessageDialogAsync<string>(this,
            title: "Major Credits Use Approval",
            content: $"Your request is about to use {tokenCount} CC tokens. CC tokens remaining: {ccModeRemainingLimit}",
            buttons: [new DialogAction("Approve"), new DialogAction("Abort")],
            cancellation: CancellationToken.None
        ) == "Approve";
    }


    /// <summary>
    /// A null selection makes the comparison false, so CC mode is off when no model is selected.
    /// </summary>
    private bool IsCCMode()
    {
        LLMModel? selectedLLMDropListItem = _settingsService.GetSelectedLLMModel();
        return selectedLLMDropListItem?.Code == "cc_mode";
    }

    // fake LLM response
    private async Task HandleDebugManualDiff()
    {
        // The stored JSON must contain a "Messages" key, or the lookup throws. Each tool-use block
        // is replayed through a new ProgrammerService. The returned JSON becomes a CodeChange with
        // a normalized path, and each text block becomes an assistant conversation entry. The
        // result then goes through the same ProcessNormal path as a real reply.
        LLMGetResponseResult result = new LLMGetResponseResult();
        var root = JsonSerializer.Deserialize<Dictionary<string, List<Message>>>(DebugDiffMsg.JsonText, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        var messages = root!["Messages"];
        var programmerService = new ProgrammerService();

        foreach (var message in messages)
        {
            var tools = message.Content.Value2.Where(x => x.IsToolUse).Select(x => x.ToolUse).ToList();
            foreach (var tool in tools)
            {
                var ret = await programmerService.CallAsync(tool.Name, tool.Input.AsJson(), CancellationToken.None);
                var programmer = JsonSerializer.Deserialize<Programmer>(ret, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

                if (programmer != null)
                {
                    string normalizedPath = FilePaths.NormalizePath(programmer.FilePath);
                    result.CodeChanges.Add(new CodeChange(normalizedPath, programmer.OldCode, programmer.NewCode, programmer.Comments));
                }
            }

            var texts = message.Content.Value2.Where(x => x.IsText);
            foreach (var t in texts)
            {
                result.Conversation.Add(new LLMConversation("assistant", t.Text.Text));
            }
        }

        await ProcessNormal(result, "normal");
        await EnableNextButton(true);
    }

    /// <summary>
    /// This is an async void event handler, so exceptions are not seen by the sender. It sets only
    /// IsDiffDirty, and the manual handler below sets IsManualDiffDirty. Both mark the current
    /// change as Changed, so a later ShowCurrentDiff no longer treats it as Saved.
    /// </summary>
    public async void OnDiffWebViewContentChanged(object sender, EventArgs e)
    {
        await IsDiffDirty.SetAsync(true);
        var currentChange = _diffService.GetCurrentChange();
        if (currentChange != null)
        {
            currentChange.Status = CodeChangeStatus.Changed;
        }
        await EnableSaveButton(true);
        await UpdateStatus("Unsaved changes");
        await UpdateFileNameLabel();
    }

    /// <summary>
    /// This handler is identical to the side-by-side one except for the dirty flag, so each
    /// editor's unsaved state can be tracked on its own.
    /// </summary>
    public async void OnManualDiffWebViewContentChanged(object sender, EventArgs e)
    {
        await IsManualDiffDirty.SetAsync(true);
        var currentChange = _diffService.GetCurrentChange();
        if (currentChange != null)
        {
            currentChange.Status = CodeChangeStatus.Changed;
        }
        await EnableSaveButton(true);
        await UpdateStatus("Unsaved changes");
        await UpdateFileNameLabel();
    }

    /// <summary>
    /// BeforeFirstChange is checked first, so if both flags are set only the "before" case shows.
    /// The index is shown 1-based. Example: with 5 changes and the current index at 2,
    /// UpdateChanges gets (5, 3).
    /// </summary>
    public async Task UpdateStatusBar(string? filePath)
    {
        if (_diffService.BeforeFirstChange)
        {
            await UpdateChanges(_diffService.LLMCodeChanges.Count, 0);
            await UpdateFileName(string.Empty);
            return;
        }

        if (_diffService.AfterLastChange)
        {
            await SetWorkspacePlainText("All changes shown.", true);
            await UpdateFileName(string.Empty);
            return;
        }

        await UpdateChanges(_diffService.LLMCodeChanges.Count, _diffService.GetCurrentIndex + 1);
        await UpdateFileName(Path.GetFileName(filePath));
    }

    /// <summary>
    /// The result is null when there is no current change. The other returned strings are "OK", "No
    /// changes found." or the diff service's message, and they tell the caller how the change was
    /// shown.
    /// </summary>
    private async Task<string?> ShowCurrentDiff()
    {
        var currentChange = _diffService.GetCurrentChange();
        if (currentChange is null)
        {
            return null;
        }

        CurrentSelectedFileName = currentChange.FileName;
        await UpdateStatusBar(CurrentSelectedFileName);

        // An already-saved change is not diffed again. The file as it is now on disk is shown in
        // the plain editor, and Save is disabled.
        if (currentChange.Status == CodeChangeStatus.Saved)
        {
            await DisplayEditor();
            var oldCode = await FM.GetFileContent(_logger, currentChange.FileName);
            await SetWorkspacePlainText(oldCode, false);
            await UpdateStatus("Saved");
            await EnableSaveButton(false);
            return "OK";
        }

        var (finalNewCode, result, message) = await _diffService.ShowCurrentDiff(currentChange, CurrentSelectedFileName, _selectionService.GetSelectedFiles());

        // Any result outside these five cases cannot be shown as a diff. The proposed code is put
        // in the plain editor, and Save is enabled so the user can fix it by hand.
        if (result != CodeChangeResult.Success && result != CodeChangeResult.NoChange &&
            result != CodeChangeResult.OCNF && result != CodeChangeResult.NewFile && result != CodeChangeResult.OCNF_IncorectCodeOrder)
        {
            await DisplayEditor();
            await SetWorkspacePlainText(finalNewCode, false);
            await UpdateStatus("Edit code manually");
            await EnableSaveButton(true);
            return message;
        }

        var currentCode = await FM.GetFileContent(_logger, currentChange.FileName);
        var monacoFileRecognitionHandler = _workspaceWebView?.GetHandler<TeldeLia.Components.Monaco.MonacoHandler.MonacoFileRecognitionHandler>();
        var languageId = monacoFileRecognitionHandler?.RecognizeLanguageByFileType(Path.GetExtension(currentChange.FileName)) ?? string.Empty;

        // In the manual diff, the left side is the change text made from the LLM response and the
        // right side is the current file. The user edits the right side and saves it.
        if (result == CodeChangeResult.OCNF || result == CodeChangeResult.OCNF_IncorectCodeOrder)
        {
            await SetErrorText("The code change could not be completed. Please manually edit the right side based on the LLM response on the left and click SAVE.\n\n");
            var changesText = new StringBuilder();
            currentChange.AppendChangesText(changesText);

            await DisplayManualDiffEditor();
            var old = string.Join(Environment.NewLine, currentCode.SplitCode().RemoveBeginningAndEndingNullLines()) + Environment.NewLine;
            if (_manualDiffWebView != null)
            {
                await _manualDiffWebView.SetModel(changesText.ToString(), old, DiffEditorTheme, languageId);
            }
            await UpdateStatus("Edit code in Manual Mode");
            await EnableSaveButton(true);
            return message;
        }

        await DisplayDiffEditor();
        // Both sides go through the same split, trim and rejoin with Environment.NewLine, plus one
        // trailing newline. This way the diff does not flag line-ending or edge blank-line
        // differences.
        var original = string.Join(Environment.NewLine, currentCode.SplitCode().RemoveBeginningAndEndingNullLines()) + Environment.NewLine;
        var final = string.Join(Environment.NewLine, finalNewCode.SplitCode().RemoveBeginningAndEndingNullLines()) + Environment.NewLine;
        // The final text is kept in _diffModifiedText next to the diff editor.
        _diffModifiedText = final;
        if (_diffWebView != null)
        {
            await _diffWebView.SetModel(original, final, languageId);
        }
        // This comparison uses the raw texts, not the normalized ones. A file that differs only in
        // line endings or edge blank lines is reported as "OK" even though the diff view shows no
        // changes.
        var diffMessage = currentCode.Equals(finalNewCode, StringComparison.Ordinal) ? "No changes found." : "OK";
        await UpdateStatusBar(currentChange.FileName);
        await UpdateStatus("Unsaved changes");
        return diffMessage;
    }

    public async Task CompareFiles(FileSystemItem file1, FileSystemItem file2)
    {
        // The work runs on the UI dispatcher, because it drives the diff editor. Errors inside it
        // go to HandleException rather than escaping to the caller.
        await _dispatcher.ExecuteAsync(async ct =>
        {
            try
            {
                if (!file1.IsFile || !file2.IsFile)
                {
                    await SetErrorText("Can only compare files, not directories.");
                    return;
                }

                var content1 = await FM.GetFileContent(_logger, file1.FullPath);
                var content2 = await FM.GetFileContent(_logger, file2.FullPath);

                // file1 fills the original side and file2 the modified side. The language is taken
                // from file1's extension only and applies to both sides.
                await DisplayDiffEditor();
                _diffModifiedText = content2;
                if (_diffWebView != null)
                {
                    await _diffWebView.SetModel(content1, content2, _workspaceWebView?.GetHandler<TeldeLia.Components.Monaco.MonacoHandler.MonacoFileRecognitionHandler>().RecognizeLanguageByFileType(Path.GetExtension(file1.Name)) ?? string.Empty);
                }
                await UpdateStatus($"Comparing: {file1.Name} and {file2.Name}");
            }
            catch (Exception ex)
            {
                await HandleException(ex.Message, ex);
            }
        });
    }

    private async Task HandleRefresh()
    {
        // The tree is always reloaded in full. The filter is then applied again, so a reload does
        // not drop an active filter.
        await LoadFileTree();
        if (!string.IsNullOrEmpty(Filter))
        {
            await FilterFilesAsync();
        }
    }

    public async Task HandleNew(string filePath)
    {
        // The tree reload comes after the create call, so the new file appears once it exists.
        await FM.CreateNewFile(_logger, filePath);
        await LoadFileTree();
    }

    protected async Task LoadFileTree(bool isFirstLoad = false)
    {
        // A missing or unset root only changes the tip and leaves the current tree as it was.
        // Directory.Exists returns false for null.
        var rootPath = _settingsService.GetSetting<string>("LocalRootPath");
        if (!Directory.Exists(rootPath))
        {
            NextStepTip = NextStepTipWithoutFiles;
            return;
        }

        // The current selection is passed in so the rebuilt tree can keep it. InitializeProject
        // clears the selection before calling this.
        await _fileTreeService.LoadFileTree(rootPath, _dispatcher, _selectionService.GetSelectedFiles(), IsProgressActive, isFirstLoad);
    }

    public async Task HandleIgnoreItem(FileSystemItem item)
    {
        var currentExclusions = _settingsService.GetSetting<string>("IgnorePatterns");
        // A trailing newline is added when needed so the new pattern starts on its own line. An
        // empty pattern list gets no leading blank line.
        if (currentExclusions.Length > 0 && currentExclusions[currentExclusions.Length - 1] != '\n')
        {
            currentExclusions += Environment.NewLine; 
        }

        var sb = new StringBuilder(currentExclusions);
        // normalize so we compare slashes equally
        string normalized = item.FullPath.Replace("\\", "/", StringComparison.OrdinalIgnoreCase);

        // The exact item is ignored by its full path, with forward slashes. Example: the folder
        // C:\proj\build becomes "C:/proj/build/" and the file C:\proj\a.txt becomes
        // "C:/proj/a.txt".
        if (item.IsDirectory)
        {
            sb.AppendLine($"{normalized}/");
        }
        else
        {
            sb.AppendLine($"{normalized}");
        }

        // The setting is stored before the tree reloads, so the reload already sees the new
        // pattern.
        _settingsService.SetSetting<string>("IgnorePatterns", sb.ToString());
        await LoadFileTree();
    }

    public async Task HandleIgnoreAllItem(FileSystemItem item)
    {
       var currentExclusions = _settingsService.GetSetting<string>("IgnorePatterns");
        if (currentExclusions.Length > 0 && currentExclusions[currentExclusions.Length - 1] != '\n')
        {
            currentExclusions += Environment.NewLine; 
        }

        var sb = new StringBuilder(currentExclusions);

        // Unlike HandleIgnoreItem, this ignores by name rather than by path, so every match
        // anywhere is hidden. Example: a folder "bin" adds "bin/" and a file "debug.log" adds
        // "*.log".
        if (item.IsDirectory)
        {
            sb.AppendLine($"{item.Name}/");
        }
        else
        {
            string extension = Path.GetExtension(item.FullPath);
            // A file without an extension ignores every file of its name, as a folder does above.
            sb.AppendLine(extension.Length > 0 ? $"*{extension}" : item.Name);
        }

        _settingsService.SetSetting<string>("IgnorePatterns", sb.ToString());
        await LoadFileTree();
    }

    private async Task<string?> PickFolder()
    {

        // Create a new folder picker.
        var picker = new FolderPicker();
        picker.FileTypeFilter.Add("*");  // Specify the accepted file types (e.g., "*" for all files)
        picker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary; // Set the default location

        // Open the folder picker for the main window.
        var window = App.MainWindow;
        // The picker is tied to the main window handle before it is shown. Cancelling the picker
        // gives a null folder, so null is returned.
        var windowHandle = WindowNative.GetWindowHandle(window);
        InitializeWithWindow.Initialize(picker, windowHandle);
        var folder = await picker.PickSingleFolderAsync();

        // Return the folder path, or null if no folder was selected.
        return folder?.Path;
    }
    

    /// <summary>
    /// The order matters here. LocalRootPath and the index are set up first, and the workspace and
    /// selection are cleared, including the stored SelectedFiles. Only then does LoadFileTree read
    /// the new root with an empty selection.
    /// </summary>
    private async Task InitializeProject(string projectPath)
    {
        // Track the opened project
        AddRecentProject(projectPath);
        _settingsService.SetSetting<string>("LocalRootPath", projectPath);
        
        _indexService.InitializeLuceneDirectory(projectPath);

        // Clear workspace and reset state
        await ClearWorkspace();
        _selectionService.ClearSelectedFiles();

        _settingsService.SetSetting<string>("SelectedFiles", "");
        
        await LoadFileTree();
        int fileCount = _fileTreeService.GetAllFiles().Count;

        // Above 250 files after filtering, the user is only advised to ignore folders. The project
        // still opens either way.
        if (fileCount > 250)
        {
            await _navigator.ShowMessageDialogAsync<string>(this,
                    title: "File Count",
                    content: $"This folder has {fileCount} files after filtering. To maximize responsiveness, right click on non-code folders and files and select Ignore.",
                    buttons: [new DialogAction("Ok")]
            );
        }

        // Update UI
        App.UpdateMainWindowTitle(projectPath);
        // UI state is reset after the tree load: the watcher, the selected files, the current file
        // name, the last-clicked item, the filter and in-file search.
        InitializeFileSystemWatcher();
        await SelectedFiles.UpdateAsync(_ => new List<FileItem>());
        CurrentSelectedFileName = string.Empty;
        _lastClickedItem = null;
        Filter = string.Empty;
        SearchInsideFiles = false;

        // Only the "no files" tip is replaced. Any other tip already in place is kept.
        if (NextStepTip == NextStepTipWithoutFiles)
        {
            NextStepTip = "Enter a task in Request box; check the checkbox next to relevant files; and click SEND or click SUGGEST to suggest relevant files.";
        }    
    }

    /// <summary>
    /// userDidPrep is reset before the unsaved-changes check, so it is cleared even when that check
    /// stops the browse.
    /// </summary>
    public async Task HandleBrowse()
    {
        userDidPrep = false;
       // When RetainUnsavedChanges returns true, the current project stays open and no picker is
       // shown.
       if (await RetainUnsavedChanges()) return;

        var newProjectPath = await PickFolder();
        if (newProjectPath == null)
        {
            return;
        }

        // The folder is checked again after picking, so a path that no longer exists is reported
        // instead of being opened.
        if (!Directory.Exists(newProjectPath))
        {
            await SetErrorText($"Cannot find {newProjectPath}. Please update the path to source files in settings dialog.");   // Typically user should enter existing folder. 
            return;
        }

        await InitializeProject(newProjectPath);
    }

}
