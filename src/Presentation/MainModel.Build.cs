using TeldeLia.Presentation.Dialogs;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.System;
using Refit;
using System.Net.Http.Headers;

namespace TeldeLia.Presentation;

public partial record MainModel
{
    /// <summary>
    /// BUILD stage
    /// </summary>
    public async Task Build()
    {
        // Any exception from the steps below is logged and shown as an error text, so Build never
        // throws to its caller.
        try
        {
            // Reset before anything else, so an early return cannot leave the flag from a previous
            // run in place.
            NewDependenciesDetected = false;
            await ClearWorkspace();

            // The path comes from stored settings, so the folder can be removed after it was
            // opened. That is why existence is checked separately below.
            var projectPath = _settingsService.GetSetting<string>("LocalRootPath");
            _logger.LogInformation($"Retrieved project path from settings: '{projectPath}'");

            // Check if project path is valid
            if (string.IsNullOrEmpty(projectPath))
            {
                _logger.LogError("Project path is null or empty");
                await SetErrorText("Please open a project first.");
                return;
            }

            if (!Directory.Exists(projectPath))
            {
                _logger.LogError($"Project directory does not exist: '{projectPath}'");
                await SetErrorText("The project folder does not exist. Please open a valid project.");
                return;
            }

            _logger.LogInformation($"Using project path: '{projectPath}'");

            // Display the project path
            await AppendWorkspacePlainText($"Project path: {projectPath}");

            var isJSProject = IsJavaScriptProject(projectPath);
            var isPythonProject = IsPythonProject(projectPath);
            var isHTMLProject = IsHTMLProject(projectPath);
            if (!isJSProject && !isPythonProject && !isHTMLProject)
            {
                await SetErrorText("To build your project please use an appropriate compiler or IDE such as Visual Studio.");
                return;
            }

            // An HTML-only project is neither, so it gets no JavaScript or Python build.
            if (isJSProject)
                await AppendWorkspacePlainText("Starting JavaScript build process...");
            else if (isPythonProject)
                await AppendWorkspacePlainText("Starting Python build process...");

            if (isJSProject)
                _logger.LogInformation("\n\nStarting JavaScript build process");
            else if (isPythonProject)
                _logger.LogInformation("\n\nStarting Python build process");

            // Log system information
            _logger.LogInformation($"Operating System: {Environment.OSVersion}");
            _logger.LogInformation($"64-bit OS: {Environment.Is64BitOperatingSystem}");
            _logger.LogInformation($"Current Directory: {Environment.CurrentDirectory}");
            _logger.LogInformation($"CLR Version: {Environment.Version}");

            // Create a DialogViewModel
            var dialogModel = new BuildDialogModel(_settingsService);

            // These lines only log. The dialog uses the _xamlRoot field as it is, and a WinUI
            // ContentDialog needs a XamlRoot to be shown.
            _logger.LogInformation("Starting XamlRoot initialization for dialog...");
            _logger.LogInformation("Creating BuildDialog with XamlRoot...");

            // Create and show the build dialog
            var dialog = new BuildDialog
            {
                DataContext = dialogModel,
                XamlRoot = _xamlRoot,
                Title = "Build Configuration"
            };

            // The dialog's return value is not used. The decision comes only from BuildRequested
            // on the dialog model.
            var result = await dialog.ShowAsync();

            // Settings are saved only after the user confirms, so cancelling leaves the stored
            // options unchanged.
            if (!dialogModel.BuildRequested)
            {
                // User cancelled the build
                _logger.LogInformation("Build operation cancelled by user");
                await AppendWorkspacePlainText("Build operation cancelled by user.");
                // Clear the tip text if the user cancels the build
                NextStepTip = "";
                return;
            }

            // Save the settings
            dialogModel.SaveSettings();

            // Track if any build action was performed
            var anyActionPerformed = false;

            // Project types are checked in a fixed order. A folder that matches both JavaScript
            // and Python is built as JavaScript; an HTML-only project takes neither branch.
            if (isJSProject)
            {
                // Check if we need to create dependencies or installation
                if (dialogModel.CreateDependenciesOnly || dialogModel.CreateAndInstallDependencies)
                {
                    // Detection also runs when install is chosen, but its result is kept only for
                    // the detect-only option.
                    var itemsDetected = await DetectJavaScriptDependencies(projectPath);
                    anyActionPerformed = true;
                    if (dialogModel.CreateDependenciesOnly)
                        NewDependenciesDetected = itemsDetected;
                }


                // Perform installations in order
                if (dialogModel.CreateAndInstallDependencies)
                {
                    // Both checks must pass, and they run in order: the package file is checked
                    // only when the path check succeeds. If either fails, nothing is installed and
                    // no extra message is written here.
                    if (await ValidateJavaScriptProjectPath(projectPath) &&
                        await ValidatePackageJsonFile(projectPath))
                        await InstallJavaScriptDependencies(projectPath, dialogModel.UseNpm);
                }
            }
            else if (isPythonProject)
            {
                // Check if we need to create dependencies or installation
                if (dialogModel.CreateDependenciesOnly || dialogModel.CreateAndInstallDependencies)
                {
                    var itemsDetected = await DetectPythonDependencies(projectPath);
                    anyActionPerformed = true;
                    if (dialogModel.CreateDependenciesOnly)
                        NewDependenciesDetected = itemsDetected;
                }

                // Perform installations in order
                if (dialogModel.CreateAndInstallDependencies)
                {
                    // Check if we have a project path and requirements file
                    if (await ValidateProjectPath(projectPath) &&
                        await ValidateRequirementsFile(projectPath))
                    {
                        // VenvPath may be null. It is passed to the setup and install steps
                        // unchanged.
                        bool useVirtualEnv = dialogModel.UseVirtualEnvironment;
                        string? venvPath = dialogModel.VenvPath;

                        // Starts as true so that installing without a virtual environment goes
                        // straight to the install step.
                        bool venvSetupSuccess = true;
                        if (useVirtualEnv)
                        {
                            // Set up the virtual environment first
                            venvSetupSuccess = await SetupVirtualEnvironment(projectPath, venvPath);

                            // If the environment cannot be set up, the install is skipped rather
                            // than falling back to the global interpreter.
                            if (!venvSetupSuccess)
                            {
                                await AppendWorkspacePlainText("Failed to set up virtual environment. Installation cancelled.");
                                NextStepTip = "";
                            }
                        }

                        // Install dependencies
                        if (venvSetupSuccess)
                            await InstallPythonDependencies(
                                projectPath,
                                useVirtualEnv,
                                venvPath);
                    }
                }
            }

            // Check if any action was performed
            if (!anyActionPerformed)
            {
                // anyActionPerformed becomes true whenever either dependency option is chosen,
                // even if a later validation fails, so this message appears only when neither
                // option was selected or the project is HTML-only.
                await AppendWorkspacePlainText("No build actions were performed.");
            }
            else
            {
                // Display final message based on user's action choices
                if (dialogModel.CreateDependenciesOnly)
                {
                    // NewDependenciesDetected is set only when the detect-only option was chosen,
                    // so this branch reads this run's result.
                    if (NewDependenciesDetected)
                    {
                        // New dependencies detected
                        await AppendWorkspacePlainText("To install dependencies please run the BUILD command again and select the option to install dependencies. Or click RUN to see if your app can run as is.");
                    }
                    else
                    {
                        // No new dependencies detected
                        await AppendWorkspacePlainText("No new dependencies detected. To run your app, select the appropriate file and click the RUN button. Also see https://product-site.example/docs/#run.");
                    }
                }
                else if (dialogModel.CreateAndInstallDependencies)
                {
                    // Shown even when validation or the virtual environment setup stopped the
                    // install.
                    await AppendWorkspacePlainText("To run your app, select the appropriate file and click the RUN button. Also see https://product-site.example/docs/#run.");
                }
            }

            // Clear the tip text when build is done
            NextStepTip = "";
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in build process");
            await SetErrorText($"Error in build process: {ex.Message}");
        }
    }

    /// <summary>
    /// The generated command is named after the method with a Command suffix.
    /// </summary>
    [RelayCommand]
    private async Task VisitReleasesPage()
    {
        await Launcher.LaunchUriAsync(new Uri("https://www.product-site.example/releases"));
    }

    [RelayCommand]
    private async Task OpenDocsPage()
    {
        await Launcher.LaunchUriAsync(new Uri("https://www.product-site.example/docs"));
    }
}
