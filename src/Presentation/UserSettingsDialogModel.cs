/*
 * Backs the user settings dialog. It offers fixed option lists for pickers and reactive states
 * loaded from the settings service. Choosing a model, theme or root folder writes into the
 * UserSettings object awaited from CurrentUserSettings or into the RootPath state. Save then takes
 * that object, copies in the trimmed root path and hands it back to the caller through navigation.
 * Text file extensions are different: they go straight to SettingsFixed.Instance on every change,
 * not through Save. InitializeTextFileExtensions fills the text box from that shared set.
 */
using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Windows.Storage.Pickers;

using Windows.Storage;
using WinRT.Interop;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using Microsoft.UI.Xaml.Media;
using System.IO;
namespace TeldeLia.Presentation;

[ReactiveBindable(true)]
public record UserSettingsDialogModel(INavigator Navigator, ISettingsService SettingsService)
{
    public IList<LLMModel> LLMModels { get; } = [.. TeldeLiaConfig.LLMs];
    public IList<EditorTheme> EditorThemes { get; } = [.. TeldeLiaConfig.EditorThemes];
    public IList<string> SuggestModeOptions { get; } = ["Files+Summary", "Files+Functions"];

    /// <summary>
    /// Filled from the settings service, with this record as owner. The setters below await it and
    /// change the returned object in place rather than replacing the state's value.
    /// </summary>
    public IState<UserSettings> CurrentUserSettings => State<UserSettings>.Value(this, () => SettingsService.GetUserSettings());

    /// <summary>
    /// Kept apart from UserSettings so the folder picker can set it. Save copies it into
    /// LocalRootPath.
    /// </summary>
    public IState<string> RootPath => State<string>.Value(this, () => SettingsService.GetSetting<string>("LocalRootPath"));
    
    private LLMModel _selectedLLMModel;
    public LLMModel SelectedLLMModel
    {
        get => _selectedLLMModel;
        set
        {
            _selectedLLMModel = value;
            // UpdateSelectedLLMModel is async void and is not awaited. The model reaches the
            // settings only after the state resolves, and the setter never sees an exception from
            // it.
            UpdateSelectedLLMModel(value);
        }
    }
    
    public IList<string> DiffEditorLayoutOptions { get; } = new List<string>{
        "inline",
        "auto",
        "side-by-side"
    };
    
    public IList<string> ThemeOptions { get; } = ThemeConfiguration.ThemeOptions;
    
    private string _textFileExtensionsString = "";
    
    public string TextFileExtensionsString
    {
        get => _textFileExtensionsString;
        set
        {
            // Parsing runs only when the text actually changes. The first assignment still parses,
            // because the backing field starts as an empty string.
            if (_textFileExtensionsString != value)
            {
                _textFileExtensionsString = value;
                UpdateTextFileExtensions(value);
            }
        }
    }

    public async ValueTask Save()
    {
        var updatedUserSettings = await CurrentUserSettings;

        ArgumentNullException.ThrowIfNull(updatedUserSettings);

        // Use the current LocalRootPath from settings and remove trailing slash
        var localRootPath = await RootPath;
        // For example, "C:\Projects\" becomes "C:\Projects", while a bare root such as "C:\" keeps
        // its separator.
        updatedUserSettings.LocalRootPath = Path.TrimEndingDirectorySeparator(localRootPath);

        // The caller receives the changed settings object; this model does not persist it.
        await Navigator.NavigateBackWithResultAsync(this, data: updatedUserSettings);
    }

    public async Task LocalRootPath_Click()
    {
        var picker = new Windows.Storage.Pickers.FolderPicker
        {
            SuggestedStartLocation = PickerLocationId.ComputerFolder,
            FileTypeFilter = { "*" }
        };

        nint windowHandle = WinRT.Interop.WindowNative.GetWindowHandle(App.MainWindow);
        // On desktop WinUI the picker must be tied to a window handle before it is shown, or
        // PickSingleFolderAsync fails.
        WinRT.Interop.InitializeWithWindow.Initialize(picker, windowHandle);

        var folder = await picker.PickSingleFolderAsync();
        // The result is null when the user cancels, and then nothing changes.
        if (folder != null)
        {
            string folderPath = folder.Path;
            var currentUserSettings = await CurrentUserSettings;
    
            if (currentUserSettings != null)
            {
                await RootPath.SetAsync(folderPath!);
            }
        }
    }
    
    private async void UpdateSelectedLLMModel(LLMModel model)
    {
        var userSettings = await CurrentUserSettings;
        if (userSettings != null)
        {
            userSettings.SelectedLLMModel = model;
        }
    }
    
    public async Task UpdateTheme(string theme)
    {
        var userSettings = await CurrentUserSettings;
        if (userSettings != null)
        {
            userSettings.Theme = theme;
            // Any name other than these three falls back to index 0, the Light colors, while Theme
            // still stores the string as given.
            var themeInt = theme switch
            {
                "Light" => 0,
                "Dark" => 1,
                "Mix" => 2,
                _ => 0 // Default to Light
            };
            
            // Each GetThemeColors call returns a list with one entry per theme, indexed by
            // themeInt. For example, "Dark" takes element 1 of every list.
            userSettings.MainWindowBackgroundColor = ThemeConfiguration.Colors.GetThemeColors(0)[themeInt];
            userSettings.MainWindowForegroundColor = ThemeConfiguration.Colors.GetThemeColors(1)[themeInt];
            userSettings.MenuBarBackgroundColor = ThemeConfiguration.Colors.GetThemeColors(6)[themeInt];
            userSettings.MenuBarForegroundColor = ThemeConfiguration.Colors.GetThemeColors(7)[themeInt];
            userSettings.ButtonBarBackgroundColor = ThemeConfiguration.Colors.GetThemeColors(8)[themeInt];
            userSettings.ButtonBarForegroundColor = ThemeConfiguration.Colors.GetThemeColors(9)[themeInt];
            userSettings.StatusBarBackgroundColor = ThemeConfiguration.Colors.GetThemeColors(10)[themeInt];
            userSettings.StatusBarForegroundColor = ThemeConfiguration.Colors.GetThemeColors(11)[themeInt];
            userSettings.FileTreeBackgroundColor = ThemeConfiguration.Colors.GetThemeColors(12)[themeInt];
            userSettings.FileTreeForegroundColor = ThemeConfiguration.Colors.GetThemeColors(13)[themeInt];
            userSettings.ButtonIconColor = ThemeConfiguration.Colors.ButtonIconThemes[themeInt];
        }
    }

    private async void UpdateTextFileExtensions(string extensions)
    {
        // Replaces the whole shared set. For example, "txt, .md\ncs" splits into txt, .md and cs,
        // giving {".txt", ".md", ".cs"}. Case is ignored, so ".TXT" and ".txt" count once. An
        // empty string yields an empty set.
        SettingsFixed.Instance.TextFileExtensions = new HashSet<string>(
            extensions.Split(new[] { ',', ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(ext => ext.Trim().StartsWith('.') ? ext.Trim() : $".{ext.Trim()}"),
            StringComparer.OrdinalIgnoreCase
        );
    }

    /// <summary>
    /// Converts the current TextFileExtensions set to a formatted string for display in the TextBox.
    /// </summary>
    /// <returns>A completed task; the sorted, space-separated extensions are stored in TextFileExtensionsString.</returns>
    public Task InitializeTextFileExtensions()
    {
        var extensions = SettingsFixed.Instance.TextFileExtensions;
        // Assigning through the property runs UpdateTextFileExtensions, which rebuilds the same
        // set. The sort only affects the display order.
        TextFileExtensionsString = string.Join(" ", extensions.OrderBy(x => x));
        return Task.CompletedTask;
    }
}
