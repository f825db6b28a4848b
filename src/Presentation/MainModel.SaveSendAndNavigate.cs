/*
 * Saves the editor workspace to the selected file, debounces storing of the request text, sends
 * requests to the language model in several modes, and steps through the returned code changes.
 * Every send goes through HandleSendInternal: it checks state and tokens, fills the requestText
 * and body fields that each mode's getMessage lambda reads, calls the model, then hands the
 * response to symbol or normal processing. Normal processing extracts the assistant text, fixes up
 * file paths, drops changes outside the project root and gives the rest to the diff service.
 * HandleNavigateNext and HandleNavigateBack then move the diff service's position and show either
 * the overview, one diff or the final summary.
 */
#nullable enable
using System.Diagnostics;
using System.Text;
using TeldeLia.Components.Monaco;
using TeldeLia.Components;
using TeldeLia.Models;
using Uno.Extensions.Authentication;
using TeldeLia.Services;
using TeldeLia.Services.File;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.Paths;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

public partial record MainModel
{
    /// <summary>
    /// Builds the message shown when saving fails; for access errors it also looks at the target's
    /// folder so a read-only folder gets its own wording.
    /// </summary>
    private string GetSaveErrorMessage(Exception ex, string fileName)
    {
        if (ex is UnauthorizedAccessException)
        {
            string? directory = Path.GetDirectoryName(fileName);
            // Only the folder's ReadOnly attribute is tested; any other cause of the access error
            // falls through to the exception's own message.
            bool isReadOnly = directory != null &&
                new DirectoryInfo(directory).Attributes.HasFlag(System.IO.FileAttributes.ReadOnly);

            return isReadOnly
                ? $"Access denied creating {fileName}: The folder is read-only."
                : $"Access denied creating {fileName}: {ex.Message}";
        }

        return $"Error saving {fileName}: {ex.Message}";
    }

    // Tell the user that the workspace was saved
    async Task ShowSavedPopup()
    {
        // Runs on the UI dispatcher because ShowFileSaved is bound state; the flag is raised, held
        // for one second, then lowered, so the popup shows for about that long.
        await _dispatcher.ExecuteAsync(async ct =>
        {
            await ShowFileSaved.SetAsync(true);
            await Task.Delay(1000);
            await ShowFileSaved.SetAsync(false);
        });
    }

    // Handle save button click
    public async Task HandleSaveWorkspace()
    {
        // Guards before any I/O, because SaveWorkspace writes to CurrentSelectedFileName as it
        // stands, and writes the workspace, which only the standard editor mode shows.
        if (string.IsNullOrEmpty(CurrentSelectedFileName) || _editorMode != EditorMode.Standard)
        {
            throw new FileSaveException("No file path available. Please select a file first.");
        }

        // Any failure in the save chain is rewrapped as FileSaveException; interpolating the
        // exception puts its full ToString text, including the stack trace, into the message.
        try
        {
            await SaveWorkspace();
        }
        catch (Exception e)
        {
            throw new FileSaveException($"An error occurred while saving: {e}");
        }
    }

    // Save the workspace to a file
    public async Task SaveWorkspace()
    {
        // The text is fetched first so the file receives exactly what the editor held when saving
        // began.
        var workspaceText = await GetWorkspaceText();
        await Services.File.Utils.SaveCodeToFile(CurrentSelectedFileName, workspaceText);
        // The index is refreshed after the write so it reflects the new content, not the old.
        await _indexService.UpdateFileIndex(CurrentSelectedFileName);
        await UpdateStatus($"Saved {CurrentSelectedFileName}");
        // Clearing the dirty flag only after the write and index update means a failure above
        // leaves the workspace marked unsaved.
        await UpdateDirty(false);
        await ShowSavedPopup();

        // Re-running the filter only when one is active keeps the file list in step with content
        // that may now match or no longer match it.
        if (!string.IsNullOrEmpty(Filter))
        {
            await FilterFilesAsync();
        }
    }

    /// <summary>
    /// Debounces saving of the request text: each call restarts a 500 ms timer, so the setting is
    /// written once, 500 ms after the last call in a burst.
    /// </summary>
    async Task SaveRequest()
    {
        try
        {
            // Initialize timer if needed
            if (_debounceRequestSaveTimer == null)
            {
                // The timer is built lazily; if no dispatcher exists yet it stays null and the
                // next call tries again.
                _debounceRequestSaveTimer = InitializeDebounceTimer();
                if (_debounceRequestSaveTimer == null)
                    return;
            }

            // Restart the timer
            _debounceRequestSaveTimer?.Stop();
            // Stop then Start resets the countdown, so typing every 300 ms keeps pushing the write
            // back until a pause of 500 ms.
            _debounceRequestSaveTimer?.Start();
        }
        catch (Exception e)
        {
            await HandleException(e.Message, e);
        }

    }

    private DispatcherQueueTimer? InitializeDebounceTimer()
    {
        // The timer belongs to the dispatcher of the calling thread, so the first call must come
        // from a thread that has one, normally the UI thread.
        var dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        if (dispatcherQueue == null)
        {
            _logger.LogWarning("No dispatcher available for debounce timer");
            return null;
        }

        var timer = dispatcherQueue.CreateTimer();
        timer.Interval = TimeSpan.FromMilliseconds(500); // Debounce interval
        timer.Tick += async (_, _) =>
        {
            // Stopping inside Tick makes the timer one-shot per burst; without it the request
            // would be saved every 500 ms.
            timer.Stop();
            try
            {
                // Stores the raw request under RequestText; GetRequestText's escaping is not
                // applied here.
                _settingsService.SetSetting("RequestText", await GetRequest());
            }
            catch (Exception e)
            {
                await HandleException(e.Message, e);
            }
        };

        return timer;
    }

    // Use the same body & diff prompts but with current workspace text as "Request"
    public async Task HandleSendNormal()
    {
        // Normal mode sends the escaped request followed by the code body; the lambda reads the
        // requestText and body fields, which HandleSendInternal fills before it calls getMessage.
        await HandleSendInternal(
            mode: "Normal",
            role: $@"You are a programmer that writes and modifies code upon request.
Keep original indentation spacing.
Do not use placeholders like '...' or 'Existing code' in your response.
Show only enough lines to identify the code block.
Give multiple code changes in one response when appropriate.
Include any needed namespace, package, import, export, include statements etc.
When using the Programmer tool for suggesting code changes:
1. For files shown in the request:
   file_path: Specify full path
   old_code: existing code
   new_code: revised code
2. When adding new files needed for the solution:
   file_path: Specify full path
   old_code: """"
   new_code: Complete code
3. For files NOT shown in the request but needed for the solution:
   file_path: Specify full path
   old_code: 'Not provided'
   new_code: 'Please provide the content of [FILE_NAME] in a new Request to complete this change.'",
            getMessage: () => Task.FromResult(requestText + "\n\n" + body),
            nextStep: "Review code; click NEXT"
        );
    }

    /// <summary>
    /// Symbol mode asks for names rather than code; processSymbols routes the answer to
    /// ProcessSymbols instead of the diff flow.
    /// </summary>
    public async Task HandleSendSymbols()
    {
        await HandleSendInternal(
            mode: "Symbol",
            role: @"Please review the task below but do not write the code because I might not have all needed files. Instead list relevant variable and function names from the code or the task description that I can use to find additional files. List the symbol names bracketed with asterisks.",
            getMessage: () => Task.FromResult(requestText + "\n\n" + body),
            nextStep: "Click relevant symbols; enable checkbox for relevant files; click SEND.",
            processSymbols: true
        );
    }

    /// <summary>
    /// Summary mode sends only the body, without the request text, so the instructions come solely
    /// from the role.
    /// </summary>
    public async Task HandleSendSummary()
    {
        await HandleSendInternal(
            mode: "Summary",
            role:
            @"At the very top of each file add a concise comment that summarizes the code in one line of text beginning with 'Summary: '.  The summary will be used by you later to help identify which files are needed to implement a given task. Do not give any explanation of what you did or how you did it. Example: // Summary: file utilities to create, rename and delete.",
            getMessage: () => Task.FromResult(body),
            nextStep: "Click NEXT"
        );
    }

    /// <summary>
    /// Parallel mode also sends only the body, with a role that tells the model to apply the
    /// instructions to each file.
    /// </summary>
    public async Task HandleSendParallel()
    {
        await HandleSendInternal(
            mode: "Parallel",
            role: @"You are an assistant working with text or source code files. Plesase apply the instructions below to each file.",
            getMessage: () => Task.FromResult(body),
            nextStep: "Review comments; click NEXT"
        );
    }

    /// <summary>
    /// Suggest mode builds its message with PrepareSuggestMessage; isSuggest makes the response go
    /// through suggest post-processing and resets userDidPrep afterwards.
    /// </summary>
    public async Task HandleSendSuggest()
    {
        await HandleSendInternal(
            mode: "Suggest",
            role: @"You are a programmer supervisor. Your role is only to determine which files from a list are needed to accomplish a programming task.",
            getMessage: () => PrepareSuggestMessage(),
            nextStep: "Review Selected Files and modify selections if needed; click SEND",
            isSuggest: true
        );
    }

    /// <summary>
    /// Lists the selected files by name, one per line and wrapped in asterisks, for example a.cs
    /// and b.cs give "*a.cs*" and "*b.cs*" on two lines; no selection gives an empty string.
    /// </summary>
    private async Task<string> AssembleCode()
    {
        var selectedFiles = _selectionService.GetSelectedFiles();
        var fileNames = selectedFiles.Select(f => $"*{f.Name}*");

        return string.Join("\n", fileNames);
    }

    /// <summary>
    /// Shared pipeline behind every Send button; the mode string picks the token estimate and the
    /// flags pick how the response is processed.
    /// </summary>
    async Task HandleSendInternal(
        string mode,
        string role,
        Func<Task<string>> getMessage,
        string nextStep,
        bool processSymbols = false,
        bool isSuggest = false
    )
    {
        // A second click while a send runs is ignored; the flag is cleared in the finally block
        // for every exit from the try.
        if (_isSendInProgress)
        {
            return;
        }

        _isSendInProgress = true;
        _logger.LogDebug("\n\n\n================= BEGIN REQUEST =================\n\n\n");

        // Check if project directory is selected first
        if (_fileTreeService.GetDirectoryStructure().Count == 0)
        {
            // This return comes before the try, so the flag is cleared by hand here rather than by
            // the finally block.
            await _navigator.ShowMessageDialogAsync<string>(this,
            content: @"Please first use menu File | New Project",
            title: @"Notice",
            buttons: new[] { new DialogAction(Label: "Ok") });
            _isSendInProgress = false;
            return;
        }

        var cts = new CancellationTokenSource();
        try
        {
            // A true result means the user kept unsaved edits, so the send stops before anything
            // is overwritten.
            if (await RetainUnsavedChanges())
            {
                return;
            }

            await DisplayEditor();

            if (!await AuthenticateUser())
                return;

            NextStepTip = string.Empty;

            // Setup request & state
            var requestText = await GetRequestText();
            // Stored in the field because the mode lambdas read this.requestText, not the local.
            this.requestText = requestText;

            // Stats are reset before the call so FinalizeStats reports only this request.
            _llmStatsService.ResetAccumulator();
            await UpdateStep(0);

            // Check Request for callouts
            if (!isFollowup) ClearSymbolItems();

            var selectedFiles = _selectionService.GetSelectedFiles();
            var hasFiles = _fileTreeService.GetAllFiles().Any();
            var hasRegularFiles = _fileSystemService.HasRegularFiles();

            // Only in Normal mode with no regular files, the model is told to ask for a
            // programming language instead of writing code.
            if (!hasRegularFiles && mode == "Normal")
            {
                role += "\nIf no programming language specified, do not write the code. Instead reply: \"Please add a programming language to your Request and resend. For simple apps, JavaScript runs directly in the browser without installation. Python is easy to install, widely used, and has many useful libraries. Node.js, C, C++, C#, Go, Visual Basic, and other languages require more setup, such as installing a runtime, compiler, or IDE.\" Modify the response if some of those languages are not suited to the task.";
            }

            // The confirmation appears only when files exist but none are checked; No is the
            // default and the cancel button, so closing the dialog also stops the send.
            if (selectedFiles.Count == 0 && mode == "Normal" && hasRegularFiles && hasFiles)
            {
                var selection = await _navigator.ShowMessageDialogAsync<string>(
                    this,
                    content: "Proceed with no files selected? Normally you want to check the checkboxes next to files relevant to your request. For small projects, you can select all files, but fewer files use fewer tokens.",
                    title: "Confirmation",
                    defaultButtonIndex: 1,
                    cancelButtonIndex: 1,
                    buttons: new[]
                    {
                        new DialogAction(Label: "Yes"),
                        new DialogAction(Label: "No")
                    });

                if (selection != "Yes")
                {
                    return;
                }
            }

            // Only append snippets when processing text due to selection and user did not append them
            var (result, fullCode) = await HandlePrepFromTree();
            if (!result) return;

            // If the user already prepared the workspace, its text is the body; otherwise the code
            // assembled from the tree is used.
            if (userDidPrep)
            {
                requestText = await GetWorkspaceText();
            }
            else
            {
                requestText = fullCode;
            }

            // The body field must be set before getMessage runs, since the Normal, Symbol, Summary
            // and Parallel lambdas read it.
            this.body = requestText;

            requestText = await getMessage();

            string message = requestText;

            // An empty message is treated as a cancellation, for example from the message builder,
            // and ends the send quietly.
            if (string.IsNullOrEmpty(message)) return; // Was canceled

            // Normal mode uses a single whole-request estimate, the other modes a per-call
            // estimate; an unknown mode leaves the count at 0.
            long tokens = 0;
            if (mode == "Normal") { tokens = await EstimateTokens(); }
            if (mode == "Symbol") { tokens = await EstimateTokensPerCall(); }
            if (mode == "Summary") { tokens = await EstimateTokensPerCall(); }
            if (mode == "Parallel") { tokens = await EstimateTokensPerCall(); }
            if (mode == "Suggest") { tokens = await EstimateTokensPerCall(); }

            // CC mode shows its estimate without asking for approval; otherwise CheckTokenCount
            // may ask the user, and false from either ends the send.
            if (IsCCMode())
            {
                // In CC mode, show CC estimate and don't prompt for approval
                if (!await CheckTokenCountCCMode(tokens))
                {
                    return;
                }
            }
            else
            {
                // Normal mode: check token count and potentially show approval dialog
                if (!await CheckTokenCount(tokens))
                {
                    return;
                }
            }

            // The conversation holds exactly two turns: the mode's role as the system turn and the
            // built message as the user turn.
            var convo = new LLMConversation[]
            {
                new LLMConversation("system", role),
                new LLMConversation("user", message)
            };

            // The placeholder text stays in the workspace while GetResponse is awaited.
            await SetWorkspacePlainText("Processing...", true);

            var response = await _llmService.GetResponse(convo);
            cts.Cancel();
            await Task.Delay(500);

            // Check for error first
            if (!string.IsNullOrEmpty(response.ErrorMessage))
            {
                string errorMessage = GetLLMServiceErrorMessage(response.ErrorMessage, mode);
                await ClearWorkspace();
                await HandleException(errorMessage);
                return;
            }

            await _llmStatsService.FinalizeStats();

            // Only Symbol mode sets processSymbols; the other modes pass "Suggest" or "Normal" to
            // ProcessNormal.
            if (processSymbols)
                await ProcessSymbols(response);
            else
                await ProcessNormal(response, (isSuggest) ? "Suggest" : "Normal");

            NextStepTip = nextStep;

            // After a response, Save is off until a diff is shown and edited, and Send is on again
            // for the next request.
            await EnableSaveButton(false);
            await EnableSendButton(true);

            // The workspace now shows the response, not a file, so the name is cleared;
            // HandleSaveWorkspace refuses to save while it is empty.
            CurrentSelectedFileName = string.Empty;
            await UpdateFileName(string.Empty);

            if (isSuggest)
            {
                // After a Suggest response the next send builds its body from the tree selection
                // again instead of the workspace.
                userDidPrep = false;
            }

            PlayTone();
        }
        catch (Exception e)
        {
            // Exceptions are turned into a mode-aware message; the finally block still releases
            // the send flag.
            string errorMessage = GetUserFriendlyErrorMessage(e, mode);
            await HandleException(errorMessage, e);
        }
        finally
        {
            cts.Cancel(); // Ensure this is always called
            _isSendInProgress = false;
            _logger.LogDebug("\n\n\n================= END REQUEST =================\n\n\n");
        }
    }

    /// <summary>
    /// Escapes the request for embedding: single quotes become backticks, double quotes and
    /// backslashes get a backslash, and a literal backslash-r pair is appended unless already
    /// present.
    /// </summary>
    private async Task<string> GetRequestText()
    {
        var requestText = await GetRequest();
        if (string.IsNullOrEmpty(requestText)) return string.Empty;

        // The 32 extra characters leave room for escapes without regrowing for short inputs.
        var sb = new StringBuilder(requestText.Length + 32); // Pre-allocate with some extra space

        foreach (char c in requestText)
        {
            switch (c)
            {
                // For example, say "it's" becomes say \"it`s\" before the ending pair is added.
                case '\'':
                    sb.Append('`');
                    break;
                case '"':
                case '\\':
                    sb.Append('\\').Append(c);
                    break;
                default:
                    sb.Append(c);
                    break;
            }
        }

        // Add \r if it doesn't already end with one
        if (sb.Length < 2 || sb[^1] != 'r' || sb[^2] != '\\')
        {
            sb.Append("\\r");
        }

        return sb.ToString();
    }

    /// <summary>
    /// Turns a model response into either suggest handling, plain assistant text, or diff setup and
    /// display; failures are logged, reported and not rethrown, so HandleSendInternal goes on to
    /// its final steps.
    /// </summary>
    private async Task ProcessNormal(LLMGetResponseResult response, string sendType)
    {

        ArgumentNullException.ThrowIfNull(response, nameof(response));

        try
        {

            _logger.LogInformation($"Starting ProcessNormal for sendType: {sendType}");

            // Validate conversation
            if (!response.Conversation.Any())
            {
                _logger.LogWarning("No conversation found in LLM response");
                await SetWorkspacePlainText("No conversation was found in the LLM response.", true);
                return;
            }

            // Process conversation and handle assistant messages
            await ProcessLLMConversation(response.Conversation);

            // Handle suggest response type 
            if (sendType == "Suggest")
            {
                await FinalizeProcessing(sendType);
                _logger.LogInformation($"ProcessNormal for suggest completed successfully. Elapsed: {response.ElapsedTime}ms");
                return;
            }

            // Validate code changes
            if (!response.CodeChanges.Any())
            {
                _logger.LogWarning($"No code changes found in LLM response");
                await SetWorkspacePlainText(LLMAssistantMessages, true);
                return;
            }

            foreach (CodeChange change in response.CodeChanges)
            {
                _logger.LogInformation($"Processing code change for file: {change.FileName}");
            }

            // Setup and validate changes
            await SetupAndValidateChanges(response.CodeChanges);

            // Display changes and log
            await DisplayAndLogChanges(response);

            // Final processing
            await FinalizeProcessing(sendType);

            _logger.LogInformation($"ProcessNormal completed successfully. Changes: {response.CodeChanges.Count}, Elapsed: {response.ElapsedTime}ms");

        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in ProcessNormal");
            await ClearWorkspace();
            await HandleException($"Error processing LLM response: {ex.Message}", ex);
        }
    }

    /// <summary>
    /// Normalizes the paths in place, gives the list to the diff service, and only warns if the
    /// service keeps none of them.
    /// </summary>
    private async Task SetupAndValidateChanges(IList<CodeChange> codeChanges)
    {
        if (codeChanges == null)
        {
            _logger.LogWarning("Code changes list is null");
            return;
        }

        // Process file paths
        ProcessFilePathsInCodeChanges(codeChanges);

        // Log file changes
        foreach (CodeChange change in codeChanges)
        {
            _logger.LogInformation($"Setting up code change for file: {change.FileName}");
        }

        // Setup code changes
        await _diffService.SetupCodeChanges(codeChanges);

        // Just warn but don't block processing
        if (!_diffService.LLMCodeChanges.Any())
        {
            _logger.LogWarning("No valid code changes found in LLM response");
        }
    }

    /// <summary>
    /// Rewrites each change's FileName where it can be resolved and removes changes whose target
    /// lies outside LocalRootPath; changes with no file name, or with no root path set, are kept
    /// unchanged.
    /// </summary>
    private void ProcessFilePathsInCodeChanges(IList<CodeChange> codeChanges)
    {
        var outsideRoot = new List<CodeChange>();

        foreach (CodeChange change in codeChanges)
        {
            if (string.IsNullOrEmpty(change.FileName)) continue;

            _logger.LogInformation($"Processing file path: {change.FileName}");

            var rootPath = _settingsService.GetSetting<string>("LocalRootPath");
            if (string.IsNullOrEmpty(rootPath)) continue;

            // Ensure the file name is fully qualified
            string fullPath = change.FileName;
            // Relative names are joined to the root, for example root C:\proj and src\a.cs give
            // C:\proj\src\a.cs.
            if (!Path.IsPathRooted(fullPath))
            {
                fullPath = Path.Combine(rootPath, fullPath);
            }

            // Handle new file cases
            if (string.IsNullOrEmpty(change.OldCode))
            {
                _logger.LogInformation($"New file detected: {change.FileName}");

                // If it's a relative path and doesn't include a directory
                if (FilePaths.IsLikelyIncompletePath(change.FileName) &&
                    !File.Exists(fullPath))
                {
                    // Find a directory from selected files
                    var selectedFiles = _selectionService.GetSelectedFiles();
                    if (selectedFiles.Count > 0)
                    {
                        var firstSelectedDir = Path.GetDirectoryName(selectedFiles[0].FullPath);
                        if (!string.IsNullOrEmpty(firstSelectedDir))
                        {
                            // Use the name but put it in the same directory as selected files
                            string fileName = Path.GetFileName(change.FileName);
                            string newFilePath = Path.Combine(firstSelectedDir, fileName);
                            _logger.LogInformation($"New file path resolved from selected file: {newFilePath}");
                            change.FileName = newFilePath;

                            // Ensure the path exists
                            FilePaths.EnsureFilePathExists(newFilePath);
                        }
                    }
                }
            }
            // Handle existing file cases
            else if (!File.Exists(fullPath))
            {
                string resolvedPath = _fileSystemService.FindFileWithCloseMatch(fullPath);
                if (resolvedPath != fullPath)
                {
                    _logger.LogInformation($"Found close match for file: {change.FileName} -> {resolvedPath}");

                    // Make the resolved path relative to root if possible
                    if (!Path.IsPathRooted(change.FileName) &&
                        resolvedPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                    {
                        resolvedPath = resolvedPath.Substring(rootPath.Length)
                            .TrimStart(Path.DirectorySeparatorChar);
                    }
                    change.FileName = resolvedPath;
                }
            }

            // Only keep changes that target files inside the project folder
            if (!IsInsideRoot(rootPath, change.FileName))
            {
                _logger.LogWarning($"Ignoring code change outside the project folder: {change.FileName}");
                outsideRoot.Add(change);
            }
        }

        // Removal happens after the loop so the list is not changed while the foreach walks it.
        foreach (CodeChange change in outsideRoot)
        {
            codeChanges.Remove(change);
        }
    }

    /// <summary>
    /// Resolves both paths with GetFullPath, so a name such as ..\other\x.cs under C:\proj becomes
    /// C:\other\x.cs and fails the test; the comparison ignores case.
    /// </summary>
    private static bool IsInsideRoot(string rootPath, string fileName)
    {
        string root = Path.GetFullPath(rootPath);
        // The trailing separator stops a sibling such as C:\proj2 from matching root C:\proj as a
        // prefix.
        if (!Path.EndsInDirectorySeparator(root))
        {
            root += Path.DirectorySeparatorChar;
        }

        string full = Path.GetFullPath(Path.IsPathRooted(fileName) ? fileName : Path.Combine(rootPath, fileName));
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Fills LLMAssistantMessages from the conversation using the model-specific extractor and only
    /// warns when the result is empty.
    /// </summary>
    private async Task ProcessLLMConversation(IList<LLMConversation> conversation)
    {
        ProcessAssistantMessagesByModel(conversation);

        if (string.IsNullOrEmpty(LLMAssistantMessages))
        {
            _logger.LogWarning("No assistant messages found in LLM response");
        }
    }

    /// <summary>
    /// Shows the diff service's overview of all changes in the AI view, logs it, and updates the
    /// elapsed-time and change-count displays.
    /// </summary>
    private async Task DisplayAndLogChanges(LLMGetResponseResult response)
    {
        string workspaceChanges = _diffService.ShowChanges(LLMAssistantMessages);

        await SetAIText(workspaceChanges, true);
        await LogFileChanges(workspaceChanges);
        await UpdateElapsedTime(response.ElapsedTime);
        await UpdateChanges(response.CodeChanges.Count);

        // Warn about duplicate change sets
        if (_diffService.DuplicateChangeSetDetected)
        {
            try
            {
                await _navigator.ShowMessageDialogAsync<string>(
                    this,
                    content: "This set of changes appears to have been done before. Consider redirecting the LLM.",
                    title: "Warning",
                    buttons: new[] { new DialogAction(Label: "Ok") });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error showing duplicate change warning dialog");
            }
        }
    }

    private async Task FinalizeProcessing(string sendType)
    {
        // Resetting the index puts the diff service before the first change, which
        // HandleNavigateNext expects on its first call.
        _diffService.ResetDiffIndex();
        await HandlePostProcessing(sendType);
    }

    /// <summary>
    /// The two OpenAI model codes get their own extractor; every other model uses the plain role
    /// filter.
    /// </summary>
    private void ProcessAssistantMessagesByModel(IList<LLMConversation> conversation)
    {
        var model = _settingsService.GetSelectedLLMModel().Code;
        if (model is "api_openaipreview" or "api_openai")
        {
            ProcessAssistantMessagesOpenAI(conversation);
        }
        else
        {
            ProcessAssistantMessages(conversation);
        }
    }

    /// <summary>
    /// Suggest responses get their own post-processing; every other type enables NEXT to start
    /// browsing diffs.
    /// </summary>
    private async Task HandlePostProcessing(string sendType)
    {
        if (sendType == "Suggest")
        {
            await HandleSuggestPostProcess();
        }
        else
        {
            await EnableNextButton(true);
        }
    }

    /// <summary>
    /// Joins the content of every assistant turn, each followed by a line break; other roles are
    /// ignored.
    /// </summary>
    private void ProcessAssistantMessages(IList<LLMConversation> conversation)
    {
        var assistantMessageBuilder = new StringBuilder();

        foreach (var message in conversation)
        {
            if (message.Role == "assistant")
            {
                assistantMessageBuilder = assistantMessageBuilder.AppendLine(message.Content);
            }
        }

        LLMAssistantMessages = assistantMessageBuilder.ToString();
    }

    /// <summary>
    /// For api_openaipreview the content is taken as is; for other models it must be a JSON object
    /// whose final_answer property is used as the text.
    /// </summary>
    private void ProcessAssistantMessagesOpenAI(IList<LLMConversation> conversation)
    {
        var assistantConversations = conversation.Where(x => x.Role == "assistant").ToList();
        var stringBuilder = new StringBuilder();

        foreach (var convo in assistantConversations)
        {
            try
            {
                if (_settingsService.GetSelectedLLMModel()?.Code == "api_openaipreview")
                {
                    stringBuilder.AppendLine(convo.Content);
                }
                else
                {
                    // The model is read again for each turn, so a selection change during the loop
                    // affects the remaining turns.
                    using var document = System.Text.Json.JsonDocument.Parse(convo.Content);
                    // A missing final_answer property raises KeyNotFoundException, which is not
                    // the JsonException caught below, so it goes to ProcessNormal's handler.
                    var finalAnswerText = document.RootElement.GetProperty("final_answer").ToString();
                    stringBuilder.AppendLine(finalAnswerText);
                }
            }
            catch (System.Text.Json.JsonException ex)
            {
                // Invalid JSON is reported, and the error plus the raw content are added to the
                // text so that turn still shows up.
                HandleException($"JSON parsing error in ProcessAssistantMessagesOpenAI: {ex.Message}", ex);
                // Log the error and the problematic content
                stringBuilder.AppendLine($"Error parsing JSON: {ex.Message}");
                stringBuilder.AppendLine($"Raw content: {convo.Content}");
            }
        }

        LLMAssistantMessages = stringBuilder.ToString();
    }

    // Go forward to next chanage
    public async Task HandleNavigateNext()
    {
        // Hides the message bar first so an old notice does not stay over the next view.
        await ShowMessageBar.SetAsync(false);

        // Check if the user wants to navigate away
        if (!await CanNavigateAway())
        {
            return;
        }

        // Handle the case where diff service is not initialized or has no changes
        if (_diffService != null && _diffService.BeforeFirstChange && _diffService.LLMCodeChanges?.Count == 0)
        {
            await SetWorkspacePlainText("No changes to show.", true);
            return;
        }

        // Progress
        _diffService.NextDiff();

        // Build buttons and update editor
        await UpdateButtons();

        // Past the last change the editor shows a summary, for example Saved 2 of 3 when two of
        // three changes have status Saved.
        if (_diffService.AfterLastChange)
        {
            await DisplayEditor();
            var savedCount = _diffService.LLMCodeChanges.Count(c => c.Status == CodeChangeStatus.Saved);
            var totalCount = _diffService.LLMCodeChanges.Count;
            await SetWorkspacePlainText($"All changes shown. Saved {savedCount} of {totalCount}.", true);
            CurrentSelectedFileName = string.Empty;
            await UpdateFileName(string.Empty);
            await UpdateStatus($"All changes shown. Saved {savedCount} of {totalCount}");
        }
        else
        {
            // The editor is made writable so the user can adjust the proposed code before saving.
            _workspaceWebView?.SetEditorReadOnly(false);
            var status = await ShowCurrentDiff();
            // ShowCurrentDiff reports success with the literal "OK"; any other string is an error
            // message to show.
            if (status != "OK")
            {
                await HandleException(status);
                return;
            }

            // Both dirty flags are cleared for the new diff so Save stays disabled until the user
            // edits it.
            await IsDiffDirty.SetAsync(false);
            await IsManualDiffDirty.SetAsync(false);

            await EnableSaveButton(false);
            await UpdateButtons();
            NextStepTip = @"Review the code in the Workspace and click SAVE to save the code. Or use the arrow buttons to browse the results.";
        }
    }

    // Go back to previous change
    public async Task HandleNavigateBack()
    {
        // Mirrors HandleNavigateNext in the other direction, with the same message bar and
        // navigate-away checks.
        await ShowMessageBar.SetAsync(false);

        // Check if the user wants to navigate away
        if (!await CanNavigateAway())
        {
            return;
        }

        // Progress
        _diffService.PrevDiff();

        // Stepping back past the first change rebuilds the overview view shown right after the
        // response arrived.
        if (_diffService.BeforeFirstChange)
        {
            await DisplayEditor();
            var workspaceChanges = _diffService.ShowChanges(LLMAssistantMessages);
            await SetAIText(workspaceChanges, true);
            await UpdateChanges(_diffService.LLMCodeChanges.Count);
            CurrentSelectedFileName = string.Empty;
            await UpdateFileName(string.Empty);
            await UpdateButtons();
            await UpdateStatus($"Overview of all changes");
            NextStepTip = @"Review the response and click NEXT to see the first code change.";
            // NEXT is enabled explicitly so the user can step into the first change again.
            await EnableNextButton(true);
        }
        else
        {
            // Show the new diff in the editor
            await IsDiffDirty.SetAsync(false);  // Flag for showing code change diff only if code changes manually
            await IsManualDiffDirty.SetAsync(false); // Flag for disabling SAVE button for display only
            string status = await ShowCurrentDiff();
            if (status != "OK")
            {
                await HandleException(status);
                return;
            }

            // Build buttons
            await UpdateButtons();

            // Update status
            FileCodeChanges current = _diffService.GetCurrentChange();
            // The status bar shows the current change's file only when the service returns one.
            if (current != null)
                await UpdateStatusBar(current.FileName);
        }
    }

    /// <summary>
    /// True when errorMessage contains any of the terms, ignoring case; with no terms it returns
    /// false.
    /// </summary>
    private bool ContainsAny(string errorMessage, params string[] terms)
    {
        return terms.Any(term => errorMessage.Contains(term, StringComparison.OrdinalIgnoreCase));
    }
}
