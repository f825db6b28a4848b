using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Controls;
using TeldeLia.Models;
using TeldeLia.Presentation.Dialogs;
using TeldeLia.Services.Paths;
using Windows.System;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

public partial record MainModel
{
    private async Task<bool> SaveChangesWithPrompt()
    {
        // Check if there are changes to save
        var changes = _diffService.GetCurrentChange();
        // Returning false tells the caller nothing was saved, since there is no current change.
        if (changes == null)
        {
            return false; // No changes to save
        }

        // The manual diff pane takes precedence when it is showing or dirty; otherwise the regular
        // diff pane supplies the text written to the file.
        var (fileName, modifiedLines) = await GetDiffToSave(changes);
        try
        {
            // Order matters: the file is written first, then the save is recorded, then navigation
            // moves on, so a failed write leaves the current change selected.
            await SaveFile(fileName, modifiedLines);
            await HandleSuccessfulSave(changes, fileName);
            await HandleNavigateNext();
            return true;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // Only IOException and UnauthorizedAccessException are turned into FileSaveException;
            // any other exception propagates unchanged to the caller.
            throw new FileSaveException(GetSaveErrorMessage(ex, fileName));
        }
    }

    private async Task OpenConfigFolder()
    {
        var dataFolder = FilePaths.GetApplicationDataFolder();

        try
        {
            // Ensure the folder exists
            if (!Directory.Exists(dataFolder))
            {
                _logger.LogWarning($"Configuration folder not found at: {dataFolder}");
                // A missing folder is reported to the user as an error and nothing is launched.
                await SetErrorText("Configuration folder not found");
                return;
            }

            // Launch the folder in Windows Explorer
            await global::Windows.System.Launcher.LaunchFolderPathAsync(dataFolder);
        }
        catch (Exception ex)
        {
            await HandleException("Failed to open configuration folder", ex);
        }
    }

    private async Task OpenHistoryFolder()
    {
        var historyFolder = Path.Combine(FilePaths.GetApplicationDataFolder(), "History");

        try
        {
            // Ensure the folder exists
            if (!Directory.Exists(historyFolder))
            {
                _logger.LogWarning($"History folder not found at: {historyFolder}");
                // A missing History folder simply means no snapshot has been created yet.
                await SetErrorText("History folder not found");
                return;
            }

            // Launch the folder in Windows Explorer
            await global::Windows.System.Launcher.LaunchFolderPathAsync(historyFolder);
        }
        catch (Exception ex)
        {
            await HandleException("Failed to open history folder", ex);
        }
    }

    /// <summary>
    /// Unlike the config and history folders, a launch failure here is not caught and propagates to
    /// the caller.
    /// </summary>
    private async Task OpenLogsFolder()
    {
        var logsFolder = Path.Combine(FilePaths.GetApplicationDataFolder(), "Logs");

        // Ensure the folder exists
        if (!Directory.Exists(logsFolder))
        {
            // The logs folder does not exist yet, so there are no logs to open.
            await SetErrorText("Logs folder does not exist yet.");
            return;
        }

        // Launch the folder in Windows Explorer
        await global::Windows.System.Launcher.LaunchFolderPathAsync(logsFolder);
    }

    /// <summary>
    /// Runs only when RetainUnsavedChanges returns false; otherwise the snapshot is skipped with
    /// nothing logged.
    /// </summary>
    private async Task CreateSnapshot()
    {
        if (!await RetainUnsavedChanges())
        {
            _logger.LogInformation("Starting version snapshot creation");

            // Show dialog to get snapshot name
            var dialog = new CreateVersionDialog(_settingsService);
            // The dialog needs the main window's XamlRoot before it can be shown.
            dialog.XamlRoot = App.MainWindow.Content.XamlRoot;
            // Both the primary button and dialog.Result must hold; any other outcome is logged as
            // a cancel.
            if (await dialog.ShowAsync() == ContentDialogResult.Primary && dialog.Result)
            {
                _logger.LogInformation($"Creating snapshot with name: {dialog.Name}");

                try
                {
                    // Create History folder if it doesn't exist
                    var historyFolder = Path.Combine(FilePaths.GetApplicationDataFolder(), "History");
                    // CreateDirectory does nothing if the folder already exists, so repeated
                    // snapshots reuse the same History folder.
                    Directory.CreateDirectory(historyFolder);

                    // Create a new snapshot directory
                    var snapshotPath = Path.Combine(historyFolder, dialog.Name);
                    _logger.LogInformation($"Creating snapshot directory at: {snapshotPath}");
                    // An existing snapshot folder with the same name is reused rather than
                    // reported.
                    Directory.CreateDirectory(snapshotPath);

                    // Verify the directory was created
                    if (!Directory.Exists(snapshotPath))
                    {
                        _logger.LogError($"Failed to create snapshot directory at: {snapshotPath}");
                        throw new DirectoryNotFoundException($"Failed to create snapshot directory: {snapshotPath}");
                    }
                    else
                    {
                        _logger.LogInformation($"Snapshot directory created successfully");
                    }

                    // Save description to a file in the snapshot directory
                    if (!string.IsNullOrWhiteSpace(dialog.Description))
                    {
                        await File.WriteAllTextAsync(
                            Path.Combine(snapshotPath, "description.txt"),
                            dialog.Description);
                    }

                    // Get all files from the workspace
                    var allFiles = _fileTreeService.GetAllFiles(null);
                    _logger.LogInformation($"Found {allFiles.Count} files to process");

                    // Copy each file to the snapshot folder, preserving the directory structure
                    var filesCopied = 0;
                    _logger.LogInformation($"Processing {allFiles.Count} files for snapshot");

                    // Entries from GetAllFiles may be directories; each entry's parent folder is
                    // created under the snapshot, and only non-directory entries are copied, so
                    // filesCopied counts files alone.
                    foreach (var file in allFiles)
                    {
                        // Get the relative path from the root
                        var relativePath = Path.GetRelativePath(RootPath, file.FullPath);

                        // Create the target path in the snapshot folder
                        var targetPath = Path.Combine(snapshotPath, relativePath);

                        // Ensure the target directory exists
                        var targetDir = Path.GetDirectoryName(targetPath);
                        if (!string.IsNullOrEmpty(targetDir))
                        {
                            Directory.CreateDirectory(targetDir);
                        }

                        // Copy the file if it's not a directory
                        if (!file.IsDirectory)
                        {
                            _logger.LogDebug($"Copying file: {file.FullPath} to {targetPath}");
                            // Overwrite is true, so reusing an existing snapshot name replaces
                            // matching files in that folder; files already there that are absent
                            // from the workspace remain.
                            File.Copy(file.FullPath, targetPath, true);
                            filesCopied++;
                        }
                    }

                    _logger.LogInformation($"Snapshot creation completed. Copied {filesCopied} files.");

                    // Show success message
                    await SetWorkspacePlainText($"Version snapshot '{dialog.Name}' created successfully with {filesCopied} files.", true);

                    // Notifies bindings so HasAnySnapshot is re-read after a snapshot folder has
                    // been created.
                    OnPropertyChanged("HasAnySnapshot");
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Failed to create version snapshot");
                    await SetErrorText($"Error creating version snapshot: {ex.Message}", ex);
                }
            }
            else
            {
                _logger.LogInformation("User cancelled snapshot creation");
            }
        }
    }

    private async Task OpenGitHubRepository()
{
    // Open the product website in the default web browser.
    await Launcher.LaunchUriAsync(new Uri("https://www.product-site.example"));
}
}
