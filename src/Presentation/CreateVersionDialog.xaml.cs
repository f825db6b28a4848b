/*
 * Dialog that gathers a name and description for a new version snapshot. It prefills the name from
 * the stored LastSnapshotName setting and lists the History subfolders in app data, newest first.
 * The settings service is optional; without it the name starts empty and is never stored. The OK
 * handler keeps the dialog open on a blank name; otherwise it saves the name and sets Result,
 * which records whether OK or Cancel closed the dialog.
 */
using TeldeLia.Services.Paths;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TeldeLia.Services.Interfaces;

namespace TeldeLia.Presentation;

public sealed partial class CreateVersionDialog : ContentDialog
{
    /// <summary>
    /// May be null, and every use checks for that first.
    /// </summary>
    private readonly ISettingsService _settingsService;
    
    public bool Result { get; private set; }
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public List<string> Snapshots { get; set; } = [];
    public string SelectedSnapshot { get; set; } = string.Empty;

    public CreateVersionDialog(ISettingsService settingsService = null)
    {
        _settingsService = settingsService;
        InitializeComponent();
        Title = "Create Version Snapshot";
        PrimaryButtonText = "Create";

        if (_settingsService != null) // Load last snapshot name from settings
        {
            var lastName = _settingsService.GetSetting<string>("LastSnapshotName");
            if (!string.IsNullOrEmpty(lastName))
            {
                Name = lastName;
            }
        }

        LoadSnapshots();
        // Set last: the properties raise no change events, so the bindings read them once here.
        DataContext = this;
    }

    /// <summary>
    /// If the History folder does not exist, Snapshots keeps its initial empty list.
    /// </summary>
    private void LoadSnapshots()
    {
        var historyPath = System.IO.Path.Combine(FilePaths.GetApplicationDataFolder(), "History");

        if (Directory.Exists(historyPath))
        {
            var directories = Directory.GetDirectories(historyPath);
            // Each entry is the last segment of a subfolder path, so only folder names are listed,
            // not full paths.
            Snapshots = directories
                .Select(Path.GetFileName
                ).Where(n => n != null)
                .ToList();

            // The comparer compares y with x, which reverses the order: a folder created later
            // sorts before an older one.
            Snapshots.Sort((x, y) => 
                  Directory.GetCreationTime(System.IO.Path.Combine(historyPath, y)).CompareTo(Directory.GetCreationTime(System.IO.Path.Combine(historyPath, x))));

        }
    }

    private void OnOKClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // A name of only spaces counts as blank; setting Cancel keeps the dialog open so the user
        // can fix it.
        if (string.IsNullOrWhiteSpace(Name))
        {
            args.Cancel = true;
            return;
        }

        if (_settingsService != null) // Save the current name for next time
        {
            // The name is stored only after it has passed the blank check.
            _settingsService.SetSetting("LastSnapshotName", Name);
        }

        Result = true;
    }

    private void OnCancelClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        Result = false;
    }
}
