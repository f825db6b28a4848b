using Microsoft.UI.Xaml.Controls;
using TeldeLia.Services.Interfaces;

namespace TeldeLia.Presentation.Dialogs;

/// <summary>
/// BUILD's options (MainModel.Build and InstallDependenciesFromDialog): create/update the dependency files only, or
/// also install them; npm or yarn; a Python virtual environment and its folder. The npm and venv
/// choices start from, and are saved to, their settings.
/// </summary>
public class BuildDialogModel
{
	private readonly ISettingsService _settingsService;

	public BuildDialogModel(ISettingsService settingsService)
	{
		_settingsService = settingsService;
		UseNpm = settingsService.GetSetting<bool>("JavaScriptUseNpm");
		UseVirtualEnvironment = settingsService.GetSetting<bool>("PythonUseVenv");
		VenvPath = settingsService.GetSetting<string>("PythonVenvPath");
	}

	public bool CreateDependenciesOnly { get; set; } = true;
	public bool CreateAndInstallDependencies { get; set; }
	public bool UseNpm { get; set; }
	public bool UseVirtualEnvironment { get; set; }
	public string VenvPath { get; set; }

	/// <summary>
	/// Set when the dialog closes with its Build button.
	/// </summary>
	public bool BuildRequested { get; set; }

	public void SaveSettings()
	{
		_settingsService.SetSetting("JavaScriptUseNpm", UseNpm);
		_settingsService.SetSetting("PythonUseVenv", UseVirtualEnvironment);
		_settingsService.SetSetting("PythonVenvPath", VenvPath ?? string.Empty);
	}
}

/// <summary>
/// Shows the BuildDialogModel given as DataContext; Build writes the choices back to it.
/// </summary>
public class BuildDialog : ContentDialog
{
	public BuildDialog()
	{
		PrimaryButtonText = "Build";
		CloseButtonText = "Cancel";
		DefaultButton = ContentDialogButton.Primary;
		Opened += (_, _) => Fill();
	}

	private void Fill()
	{
		if (DataContext is not BuildDialogModel model)
		{
			return;
		}

		var createOnly = new RadioButton { Content = "Create/Update dependency files only", GroupName = "build", IsChecked = model.CreateDependenciesOnly };
		var install = new RadioButton { Content = "Create/Update AND Install Dependencies", GroupName = "build", IsChecked = model.CreateAndInstallDependencies };
		var useNpm = new CheckBox { Content = "JavaScript: use npm (otherwise yarn)", IsChecked = model.UseNpm };
		var useVenv = new CheckBox { Content = "Python: use a virtual environment", IsChecked = model.UseVirtualEnvironment };
		var venvPath = new TextBox { Header = "Virtual environment folder", Text = model.VenvPath ?? string.Empty };
		Content = new StackPanel { Spacing = 8, Children = { createOnly, install, useNpm, useVenv, venvPath } };

		PrimaryButtonClick += (_, _) =>
		{
			model.CreateDependenciesOnly = createOnly.IsChecked == true;
			model.CreateAndInstallDependencies = install.IsChecked == true;
			model.UseNpm = useNpm.IsChecked == true;
			model.UseVirtualEnvironment = useVenv.IsChecked == true;
			model.VenvPath = venvPath.Text;
			model.BuildRequested = true;
		};
	}
}
