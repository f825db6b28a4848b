/*
 * Runs the dependency-install flow, picks folders, and decides whether navigation may leave a file
 * with unsaved edits. InstallDependenciesFromDialog reads the project path from settings and
 * validates it. It then waits for the dialog host, shows BuildDialog, saves the user's choices,
 * and optionally creates a virtual environment before installing Python dependencies. Failures are
 * written to the error text and NextStepTip is cleared. RetainUnsavedChanges prompts to save,
 * cancel or discard, returning true only when navigation must be blocked.
 */
using System.Text.Json;
using TeldeLia.Presentation.Dialogs;
using HtmlAgilityPack;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace TeldeLia.Presentation;

public partial record MainModel
{
	public async Task InstallDependenciesFromDialog()
	{
		try
		{
			string projectPath = _settingsService.GetSetting<string>("LocalRootPath");

			// Each validation returns false to end the flow before any dialog is shown.
			if (!await ValidateProjectPath(projectPath))
				return;

			if (!await ValidateRequirementsFile(projectPath))
				return;

			// The model is preset to create-and-install mode, which the branch after the dialog
			// checks.
			var buildDialogModel = new BuildDialogModel(_settingsService)
			{
				CreateDependenciesOnly = false,
				CreateAndInstallDependencies = true
			};

			_logger.LogInformation("Starting XamlRoot initialization for dependencies dialog...");

			bool xamlRootReady = false;
			// Runs five passes, each yielding to the dispatcher, waiting one second and forcing a
			// collection, so about five seconds pass before the check below. After the loop the
			// flag is always true, so readiness rests on _xamlRoot being non-null.
			for (int attempt = 1; attempt <= 5; attempt++)
			{
				xamlRootReady = true;
				await _dispatcher.ExecuteAsync(() => { });
				await Task.Delay(1000);
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}

			if (!xamlRootReady || _xamlRoot == null)
			{
				_logger.LogError("Could not initialize XamlRoot after multiple attempts. Cannot proceed without dialog.");
				await SetErrorText("Failed to initialize dialog. Please try again or restart the application.");
				NextStepTip = "";
				return;
			}

			_logger.LogInformation("Creating BuildDialog with XamlRoot for dependencies...");

			var buildDialog = new BuildDialog()
			{
				DataContext = buildDialogModel,
				Title = "Install Dependencies",
				XamlRoot = _xamlRoot
			};

			await buildDialog.ShowAsync();

			// BuildRequested stays false when the dialog closes without confirming, and then
			// nothing is saved or installed.
			if (!buildDialogModel.BuildRequested)
			{
				_logger.LogInformation("Installation cancelled by user");
				await AppendWorkspacePlainText("Installation cancelled by user.");
				NextStepTip = "";
				return;
			}

			buildDialogModel.SaveSettings();

			if (buildDialogModel.CreateAndInstallDependencies)
			{
				bool useVenv = buildDialogModel.UseVirtualEnvironment;
				string venvPath = buildDialogModel.VenvPath;

				// Virtual environment setup runs only when chosen; if it fails, installation is
				// skipped entirely.
				if (useVenv && !await SetupVirtualEnvironment(projectPath, venvPath))
				{
					await AppendWorkspacePlainText("Failed to set up virtual environment. Installation cancelled.");
					NextStepTip = "";
				}
				else
				{
					await InstallPythonDependencies(projectPath, useVenv, venvPath);
				}
			}
			else
			{
				await AppendWorkspacePlainText("No installation requested. Please select 'Create/Update AND Install Dependencies' option.");
				NextStepTip = "";
			}
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Error during dependency installation");
			await SetErrorText("Error during dependency installation: " + ex.Message);
			NextStepTip = "";
		}
	}

	private static async Task<string?> PickFolderAsync()
	{
		var folderPicker = new FolderPicker
		{
			SuggestedStartLocation = PickerLocationId.ComputerFolder
		};
		folderPicker.FileTypeFilter.Add("*");

		// Desktop pickers must be tied to the main window handle before they can be shown.
		var hwnd = WindowNative.GetWindowHandle(App.MainWindow);
		InitializeWithWindow.Initialize(folderPicker, hwnd);

		var folder = await folderPicker.PickSingleFolderAsync();
		// A cancelled pick yields null.
		return folder?.Path;
	}

	#region Base MainModel Controls and Methods
	public async Task<bool> RetainUnsavedChanges()
	{
		// When userDidPrep is set, navigation is allowed at once without checking any dirty flags.
		if (userDidPrep) return false;

		bool hasUnsavedChanges = await IsDirty;
		bool hasUnsavedDiffChanges = await IsDiffDirty;
		bool hasPendingManualDiff = await IsManualDiffDirty;
		string fileName = Path.GetFileName(CurrentSelectedFileName);

		// A pending manual diff alone does not prompt; navigation is then allowed and that diff
		// stays pending.
		if (hasUnsavedChanges || hasUnsavedDiffChanges)
		{
			var result = await _navigator.ShowMessageDialogAsync<string>(
				this,
				title: "Unsaved Changes",
				content: $"You have unsaved changes in {fileName}. What would you like to do?",
				buttons: [
					new DialogAction("Save"),
					new DialogAction("Cancel"),
					new DialogAction("Discard Changes"),
				]);

			switch (result)
			{
				case "Save":
					// Continue to save logic below
					break;
				case "Cancel":
					return true; // Keep changes, cancel navigation
				case "Discard Changes":
					if (hasPendingManualDiff)
						await IsManualDiffDirty.SetAsync(false);

					if (hasUnsavedDiffChanges)
						await IsDiffDirty.SetAsync(false);

					if (hasUnsavedChanges)
					{
						await IsDirty.SetAsync(false);
						await EnableSaveButton(false);
					}

					return false; // Changes discarded, allow navigation
				default:
					return false; // Unknown response, allow navigation
			}
		}
		else
		{
			return false;
		}

		// Only the Save choice reaches this point; diffs are saved before the workspace.
		try
		{
			if (hasUnsavedDiffChanges || hasPendingManualDiff )
            {
                await HandleSaveDiff();
            }

			if (hasUnsavedChanges)
			{
                // Save using existing logic
                await SaveWorkspace();
            }

            // All three flags are cleared after saving, even those that were not dirty.
            await IsDirty.SetAsync(false);
			await IsDiffDirty.SetAsync(false);
			await IsManualDiffDirty.SetAsync(false);
			await EnableSaveButton(false);
			await UpdateFileNameLabel();

			return false; // Save successful, allow navigation
		}
		catch (Exception ex)
		{
			// The dirty flags stay set, so the edits remain marked as unsaved.
			_logger.LogError(ex, "Error saving file during RetainUnsavedChanges");
			return true; // Save failed, don't navigate
		}
	}

    #endregion
}
