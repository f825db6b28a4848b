/*
 * Settings dialog backed by a BindableUserSettingsDialogModel taken from the first DataContext
 * that holds one. Once loaded, it awaits the model's current settings, then its text-extension
 * list, and fills the ignore-patterns box with sample patterns as placeholder text. The primary
 * button saves through the model. A theme picked after the first selection is applied at once
 * through UpdateTheme. Dragging the dialog shifts its Margin.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Controls;
using System;
using TeldeLia.Models;

namespace TeldeLia.Presentation;

public sealed partial class UserSettingsDialog : ContentDialog
{
    /// <summary>
    /// Set once and never replaced; until then, the load and theme handlers skip their model work,
    /// and saving throws.
    /// </summary>
    private BindableUserSettingsDialogModel? _model;
    private void EnableDragMove()
    {
        // Attach pointer event handlers for dragging
        ManipulationMode = Microsoft.UI.Xaml.Input.ManipulationModes.TranslateX | Microsoft.UI.Xaml.Input.ManipulationModes.TranslateY;
        ManipulationDelta += DragHandler_ManipulationDelta;
    }

    public UserSettingsDialog() : base()
    {
        this.InitializeComponent();
        this.DataContextChanged += OnDataContextChanged;
        Loaded += UserSettingsDialog_Loaded;
        EnableDragMove();
    }

    public void OnDataContextChanged(FrameworkElement s, DataContextChangedEventArgs args)
    {
        // The null check keeps the first model; a later DataContext of any type leaves it in
        // place.
        if (DataContext is BindableUserSettingsDialogModel model && this._model == null) 
        {
            this._model = model;
        }
    }

    private async void UserSettingsDialog_Loaded(object sender, RoutedEventArgs e)
    {
        if(_model is not null)
        {
            // The value is discarded; this await only makes the settings finish loading before the
            // extensions start.
            _ = await _model.CurrentUserSettings;            
            
            await _model.Model.InitializeTextFileExtensions();
        }

        // This is placeholder text, shown only while the box is empty, and it is set even when no
        // model was found; it gives the user no patterns. Lines are joined with CRLF.
        IgnorePatternsTextBox.PlaceholderText =
            ".git/\r\n" +
            ".github/\r\n" +
            ".vs/\r\n" +
            ".vscode/\r\n" +
            ".idea/\r\n" +
            ".run/\r\n" +
            ".gitignore\r\n" +
            ".gitattributes\r\n" +
            ".gitmodules\r\n" +
            ".gitlab-ci.yml\r\n" +
            ".next/\r\n" +
            "\r\n" +
            "# Build results\r\n" +
            "[Dd]ebug/\r\n" +
            "[Dd]ebugPublic/\r\n" +
            "[Rr]elease/\r\n" +
            "[Rr]eleases/\r\n" +
            "x64/\r\n" +
            "x86/\r\n" +
            "[Ww][Ii][Nn]32/\r\n" +
            "[Aa][Rr][Mm]/\r\n" +
            "[Aa][Rr][Mm]64/\r\n" +
            "bld/\r\n" +
            "[Bb]in/\r\n" +
            "[Oo]bj/\r\n" +
            "[Oo]ut/\r\n" +
            "[Ll]og/\r\n" +
            "[Ll]ogs/\r\n" +
            "node_modules/\r\n" +
            "\r\n" +
            "*.log\r\n" +
            "*.tlog\r\n" +
            "*.vspscc\r\n" +
            "*.vssscc\r\n" +
            ".builds\r\n" +
            "*.tmp\r\n" +
            "\r\n" +
            "# Windows Installer files from build outputs\r\n" +
            "*.cab\r\n" +
            "*.msi\r\n" +
            "*.msix\r\n" +
            "*.doc\r\n" +
            "*.docx\r\n" +
            "*.xls\r\n" +
            "*.xlsx\r\n" +
            "*.ppt\r\n" +
            "*.msm\r\n" +
            "*.msp\r\n" +
            "\r\n" +
            "# Image File Types\r\n" +
            "*.jpg\r\n" +
            "*.bmp\r\n" +
            "*.ico\r\n" +
            "*.gif\r\n" +
            "*.png\r\n" +
            "*.jpeg\r\n" +
            "*.svg\r\n" +
            "*.webp\r\n" +
            "\r\n" +
            "#common binary files\r\n" +
            "*.pdf\r\n" +
            "*.pptx\r\n" +
            "*.ppt\r\n" +
            "*.xls\r\n" +
            "*.xlsx\r\n" +
            "*.doc\r\n" +
            "*.docx\r\n" +
            "*.zip\r\n" +
            "*.rar\r\n" +
            "*.7z\r\n" +
            "*.gz\r\n" +
            "*.tar\r\n" +
            "*.tgz\r\n" +
            "*.bz2\r\n" +
            "*.xz\r\n" +
            "*.iso\r\n" +
            "*.jar\r\n" +
            "*.war\r\n" +
            "*.ear\r\n" +
            "*.exe\r\n" +
            "*.dll\r\n" +
            "*.pdb\r\n" +
            "*.so\r\n" +
            "*.a\r\n" +
            "\r\n" +
            "# Mac files\r\n" +
            ".DS_Store";
    }

    private async void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // Without a model, this throws inside an async void handler, so the exception does not
        // reach the dialog's caller.
        ArgumentNullException.ThrowIfNull(this._model, nameof(this._model));
        await this._model.Model.Save();
    }

    /// <summary>
    /// Does nothing, so the dialog closes without saving, though a theme already applied by the
    /// combo box stays applied.
    /// </summary>
    private void ContentDialog_SecondaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
    }

    /// <summary>
    /// Fires on every selection change after the first, so the theme is applied right away rather
    /// than on Save.
    /// </summary>
    private async void ThemeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The first selection is the stored theme filled in by the binding, not a change, so it
        // leaves the stored colours alone.
        if (e.AddedItems.Count > 0 && e.RemovedItems.Count > 0)
        {
            // Only the first added item is used; an item that is not a string becomes null and is
            // ignored.
            var selectedTheme = e.AddedItems[0] as string;
            if (selectedTheme != null && _model != null)
            {
                await _model.Model.UpdateTheme(selectedTheme);
            }
        }
    }

    /// <summary>
    /// The drag offsets add to the current margin: a drag of 10 by 5 from a margin of 20 by 30
    /// gives a left margin of 30 and a top margin of 35. Right and bottom are reset to zero.
    /// </summary>
    private void DragHandler_ManipulationDelta(object sender, Microsoft.UI.Xaml.Input.ManipulationDeltaRoutedEventArgs e)
    {
        // Shift the Margin by the drag offset
        this.Margin = new Thickness(
            Margin.Left + e.Delta.Translation.X,
            Margin.Top + e.Delta.Translation.Y,
            0, 0);
    }    
}
