using System;
using System.Globalization;
using System.Threading.Tasks;
using TeldeLia.Services.File;
using Microsoft.Extensions.Logging;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Windows.Storage;

namespace TeldeLia.Presentation;

public partial record MainModel
{
    #region File Operations

    public async Task CreateNewFile(string filePath)
    {
        // A true result means the user kept unsaved changes, so the new file is not created.
        if (await RetainUnsavedChanges()) return;


        // A null or empty path does nothing, and no message is shown.
        if (!string.IsNullOrEmpty(filePath))
        {
            // An existing file is never overwritten; the user gets a dialog and nothing else
            // changes.
            if (System.IO.File.Exists(filePath))
            {
                await _navigator.ShowMessageDialogAsync(this,
                    title: "File Already Exists",
                    content:
                    $"The file {filePath} already exists. Please choose a different name.");
                return;
            }

            try
            {
                var file = await Utils.CreateFileIfNeeded(filePath);
                if (file != null)
                {
                    await FileIO.WriteTextAsync(file, ""); // Initialize file content to an empty string
                }
                else
                {
                    // This path is used when CreateFileIfNeeded returns null.
                    await Utils.SaveCodeToFile(filePath, ""); // Fallback method if CreateFileIfNeeded fails
                }

                await _indexService.UpdateFileIndex(filePath); // Update the file index

                // Check the file size and log it
                var fileInfo = new System.IO.FileInfo(filePath);
                var fileSize = fileInfo.Length;
                _logger.LogInformation($"New file created: {filePath}, Size: {fileSize} bytes");

                // If file size is still 0, refresh the info and try again
                if (fileSize <= 0 && System.IO.File.Exists(filePath))
                {
                    fileInfo.Refresh();
                    fileSize = fileInfo.Length;
                    _logger.LogInformation($"Refreshed file size: {fileSize} bytes");

                    // Force set an initial size if still 0
                    if (fileSize <= 0)
                    {
                        // Set a temporary minimal size to indicate existence
                        fileSize = 1;
                        _logger.LogInformation($"Setting minimal file size: {fileSize} byte");
                    }
                }

                // First set a pre-selection so the file isn't deselected when other files are added
                _selectionService.PreAddingSelectedFile(filePath);

                // Update size immediately to ensure accurate token count
                _selectionService.UpdateFileSize(filePath, fileSize);

                await UpdateStatus($"Created new file: {filePath}");
                // The workspace is cleared before the new name is set and the file is marked
                // clean. This way the new file starts as the only content with no pending edits.
                await ClearWorkspace();
                CurrentSelectedFileName = filePath;
                await UpdateFileName(filePath);
                await IsDirty.SetAsync(false);

                // Include the concrete file in the selected files
                _selectionService.SelectFile(filePath, true, fileSize);
                await UpdateSelectedFiles();

                // Log the updated file size after selection
                fileInfo = new System.IO.FileInfo(filePath);
                fileSize = fileInfo.Length;
                _logger.LogInformation($"Final file size check: {filePath}, Size: {fileSize} bytes");

                // Final explicit size update to ensure UI displays the correct size
                _selectionService.UpdateFileSize(filePath, fileSize);
            }
            catch (Exception ex)
            {
                // Failures from creation, indexing or selection are reported here, not thrown to
                // the caller.
                await HandleException($"An error occurred while creating the file: {ex.Message}", ex);
            }
        }
    }

    #endregion


    private async Task<(bool, string)> HandlePrepFromTree()
    {
        await DisplayEditor();
        await UpdateElapsedTime();
        await UpdateSelectedTokens();
        await UpdateMessage("");
        await UpdateFileName("");
        await UpdateChanges();
        await UpdateStatus("");
        ClearSymbolItems();
        NextStepTip = "";

        var request = await GetRequest();

        // An empty request is replaced by a default instruction. The default is stored back so the
        // user sees what was sent.
        if (request.IsNullOrEmpty())
        {
            // Add a default request asking to find+address TODO items
            request = "Please find and address the TODO item in the code comments.\n";
            await SetRequest(request);
        }

        // Get file contents and check if we should proceed
        var (canProceed, contentsBuilder, errorMessage) = await GetFileContents();

        // On failure the tuple carries an empty string, and callers must check the flag.
        if (!canProceed)
        {
            await SetErrorText(errorMessage);
            return (false, string.Empty);
        }

        // Check URLs in the request and append their contents
        if (request != null)
        {
            var webContent = await _preparationService.CheckUrlsAndExtractInformation(request);
            contentsBuilder.Append(webContent);
        }


        // ADD MARKDOWN RULES FILE
        string? rulesFile = _settingsService.GetSetting<string>("RulesFilePath");
        string? rootPath = _settingsService.GetSetting<string>("LocalRootPath")!;
        
        if (!string.IsNullOrEmpty(rulesFile))
        {
            // The rules path is resolved relative to LocalRootPath. A missing file is skipped
            // silently.
            var fullRules = System.IO.Path.Combine(rootPath, rulesFile);
            if (System.IO.File.Exists(fullRules))
            {
                try
                {
                    var file = await StorageFile.GetFileFromPathAsync(fullRules);
                    var rules = await FileIO.ReadTextAsync(file);
                    contentsBuilder.Append($"\n\n===== BEGIN RULES FILE\n{rules}\n===== END RULES FILE");
                }
                catch (Exception ex)
                {
                    // A read error is shown, but preparation continues without the rules.
                    await SetErrorText($"Error reading rules file: {ex.Message}");
                }
            }
        }


        // Check if content exceeds context limit
        if (request!.Length + contentsBuilder.Length >
            Math.Round(SelectedLLMModel.MaxInTokens * CharsPerToken))
        {
            string message =
                string.Format(
                    CultureInfo.InvariantCulture,
                    "Proposed text (file contents + Request) exceeds context limit of {0} tokens for selected LLM. Please reduce.\n",
                    SelectedLLMModel.MaxInTokens);

            await SetErrorText(message);
            return (false, string.Empty);
        }

        return (true, contentsBuilder.ToString());
    }

    #region Navigation

    public async Task NavigateToAuthorSite()
    {
        await Windows.System.Launcher.LaunchUriAsync(new Uri("https://www.product-site.example/contact"));
    }

    #endregion
}
