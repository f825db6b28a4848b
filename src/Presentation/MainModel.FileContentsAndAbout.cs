/*
 * Collects the text of every selected file into one prompt block, each wrapped in begin and end
 * markers with a root-relative path where possible, while read failures are gathered separately so
 * one bad file does not stop the rest. A second method builds and shows a modal about dialog with
 * the version and a hyperlink.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using Uno.Extensions.Navigation;
using TeldeLia.Presentation.Dialogs;
using TeldeLia.Services;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Windows.Storage;


namespace TeldeLia.Presentation;


public partial record MainModel
{
    // Reads the selected files, collecting their contents and any read errors
    public async Task<(bool success, StringBuilder promptSb, string errorMessage)> GetFileContents()
    {
        var errorSb = new StringBuilder();
        var promptSb = new StringBuilder();

        foreach (var file in _selectionService.GetSelectedFiles())
        {
            try
            {
                var storageFile = await StorageFile.GetFileFromPathAsync(file.FullPath);
                var contentText = await FileIO.ReadTextAsync(storageFile);
                // The root setting is read again for each file, so a change to it takes effect
                // between files.
                var rootPath = _settingsService.GetSetting<string>("LocalRootPath");
                var displayPath = file.FullPath;

                // Show paths relative to the project root when possible
                if (!string.IsNullOrEmpty(rootPath) && file.FullPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                {
                    // The prefix test ignores case, so root "C:\proj" and file "c:\Proj\src\a.cs"
                    // give "\src\a.cs", and trimming yields "src\a.cs".
                    displayPath = file.FullPath.Substring(rootPath.Length).TrimStart('\\', '/');
                }

                promptSb.Append($"*Begin file: {displayPath}*\n{contentText}\n*End of file: {displayPath}*\n\n");
            }
            catch (FileNotFoundException)
            {
                errorSb.Append($"prep: File not found {file.FullPath}\nTry removing from the Selected Files list.\n");
            }
            catch (SecurityException)
            {
                errorSb.Append($"prep: Permission denied {file.FullPath}\n");
            }
            catch (Exception ex)
            {
                errorSb.Append($"prep: Error reading file {file.FullPath}: {ex}\n");
            }
        }

        // Success is true only when no file failed, but promptSb still holds every file that did
        // read, and an empty selection gives success with an empty prompt.
        return (errorSb.Length == 0, promptSb, errorSb.ToString());
    }

    public async Task ShowAbout()
    {
        var textBlock = new TextBlock();
        textBlock.Inlines.Add(new Run { Text = "TeldeLia\n" + $"Application version {TeldeLiaUtils.DetermineVersion()}\n" });
        Hyperlink h = new Hyperlink();
        h.Inlines.Add(new Run { Text = "www.app-site.example\n" });
        h.NavigateUri = new Uri("https://www.app-site.example");
        textBlock.Inlines.Add(h);
        textBlock.Inlines.Add(new Run { Text = "Code generated can contain errors - always check and test.\n(C) copyright 2025 - All rights reserved" });

        ContentDialog dialog = new()
        {
            Title = "About",
            Content = textBlock,
            CloseButtonText = "Close",
            XamlRoot = App.MainWindow?.Content.XamlRoot
        };

        // The task completes only once the user closes the dialog.
        await dialog.ShowAsync();
    }
}
