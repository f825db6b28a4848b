using Microsoft.UI.Xaml.Controls;
using System.ComponentModel.Design;

using Microsoft.UI.Xaml;
using Windows.Foundation;
using Windows.Storage.Pickers;
using TeldeLia.Services.Interfaces;

namespace TeldeLia.Presentation.Dialogs;

public sealed partial class CreateNewProjectDialog : ContentDialog
{
  private readonly ISettingsService _settingsService;

  public CreateNewProjectDialog(ISettingsService settingsService)
  {
    _settingsService = settingsService;
    // Loads the XAML layout and its controls.
    InitializeComponent();
    // The location starts at the one used for the last new project.
    ProjectLocationTextBox.Text = _settingsService.GetSetting<string>("DefaultProjectPath");
    BrowseButton.Click += BrowseButton_Click;
  }

  /// <summary>
  /// True when the user pressed Create; the chosen location is then kept for the next project.
  /// </summary>
  public async Task<bool> ShowDialogAsync()
  {
    XamlRoot = App.MainWindow.Content.XamlRoot;
    if (await ShowAsync() != ContentDialogResult.Primary)
      return false;
    _settingsService.SetSetting("DefaultProjectPath", ProjectLocationTextBox.Text);
    return true;
  }

  public Task<string> GetProjectName() => Task.FromResult(ProjectNameTextBox.Text);

  public Task<string> GetProjectLocation() => Task.FromResult(ProjectLocationTextBox.Text);

  // One of the eight languages the list offers.
  public Task<string> GetSelectedLanguage() => Task.FromResult(LanguageComboBox.SelectedItem as string);

  private async void BrowseButton_Click(object sender, RoutedEventArgs e)
  {
    var picker = new FolderPicker { SuggestedStartLocation = PickerLocationId.DocumentsLibrary };
    // FolderPicker needs at least one filter entry before it can be shown.
    picker.FileTypeFilter.Add("*");
    var folder = await picker.PickSingleFolderAsync();
    // A cancelled picker leaves the location as it was.
    if (folder != null)
      ProjectLocationTextBox.Text = folder.Path;
  }
}
