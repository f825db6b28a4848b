/*
 * Code-behind for the left panel: it routes events from the directory tree, the selected-files and
 * symbol lists, checkboxes, context-menu items and keys to the BindableMainModel taken from
 * DataContext. Create, rename, delete and duplicate act on disk through System.IO first, then call
 * the model's OnRefresh so the tree is rebuilt; other actions call model methods directly.
 * Handlers that use `_model!` assume DataContext has already been set to a BindableMainModel. F2
 * reuses the rename handler through a synthetic MenuFlyoutItem, and F5 calls the model's OnRun.
 */
using Uno.Toolkit.UI;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Dispatching;
using TeldeLia.Models;
using TeldeLia.Services.File;
using Windows.UI.Core;
using Windows.ApplicationModel.DataTransfer;

namespace TeldeLia.Presentation;

public sealed partial class LeftSide : UserControl
{
    /// <summary>
    /// Set only in OnDataContextChanged, so it stays null until DataContext becomes a
    /// BindableMainModel; a later DataContext of another type leaves the previous model in place.
    /// </summary>
    private BindableMainModel? _model;
    private readonly ILogger _logger;

    public LeftSide()
    {
        // Must run before anything touches named XAML elements such as DirectoryTreeView.
        this.InitializeComponent();
        DataContextChanged += OnDataContextChanged;
        KeyDown += LeftSide_KeyDown;
        // Ensure the LeftSide control can receive keyboard focus
        this.Focus(FocusState.Programmatic);

        // Get logger
        // The factory is not disposed, so the logger still writes after the constructor returns.
        var loggerFactory = LoggerFactory.Create(builder => builder.AddConsole());
        // Console logger under the category "LeftSide", used by the tree-scrolling, rename and key
        // handlers.
        _logger = loggerFactory.CreateLogger("LeftSide");
    }

    private async void CompareFiles_Click(object sender, RoutedEventArgs e)
    {
        // Only entries with IsFile count, so checked folders are ignored; for example, two checked
        // files plus one checked folder still gives a count of 2 and runs the comparison.
        var selectedItems = _model!.Model.GetSelectedFiles().Where(f => f.IsFile).ToList();

        // Any count other than exactly two, including zero, shows an error text instead of
        // comparing.
        if (selectedItems.Count == 2)
        {
            await _model.Model.CompareFiles(selectedItems[0], selectedItems[1]);
        }
        else
        {
            await _model.Model.SetErrorText("Please select exactly two files to compare.");
        }
    }

    private void ClearFilter_Click(object sender, RoutedEventArgs e)
    {
        if (_model is not null)
        {
            // Setting Filter to an empty string through the bindable model, not the inner Model,
            // lets bound controls see the change.
            _model.Filter = string.Empty;
        }
    }

    private async void SymbolItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Runs only when a SymbolItem is selected; clearing the selection (SelectedItem null) does
        // nothing.
        if (sender is ListView listView && listView.SelectedItem is SymbolItem selectedItem)
        {
            await _model!.Model.FilterSymbolFiles(selectedItem);
        }
    }

    private async void SelectedFiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Maps a FileItem from the selected-files list back to its tree node, reveals it, then
        // opens it in the editor.
        if (sender is ListView listView && listView.SelectedItem is FileItem selectedFile)
        {
            var fileTree = _model?.Model.FileTreeService.GetDirectoryStructure();
            // Flattens every root depth-first and takes the first node whose FullPath matches
            // exactly, as an ordinal string comparison; a path spelled differently (separators,
            // case) finds nothing and the handler ends.
            var item = fileTree?.SelectMany(i => GetAllFileSystemItems(i)).FirstOrDefault(i => i.FullPath == selectedFile.FullPath);
            
            if (item is not null)
            {
                // Ensure the item is visible in the tree
                _model!.Model.FileTreeService.EnsureItemVisible(item);
                
                // Get the TreeViewItem container and ensure it's visible
                try
                {
                    // ContainerFromItem returns null when the tree has not created a container for
                    // the item, which leads to the warning branch.
                    var container = this.DirectoryTreeView.ContainerFromItem(item);
                    if (container is TreeViewItem treeViewItem)
                    {
                        // The scroll is queued on the dispatcher, so it runs after this handler
                        // returns rather than inline; its own try/catch is needed because
                        // exceptions there are outside the outer try.
                        DispatcherQueue.TryEnqueue(() =>
                        {
                            try
                            {
                                // Start the animation to bring into view
                                treeViewItem.StartBringIntoView();
                            }
                            catch (Exception ex)
                            {
                                _logger.LogError(ex, "Error bring into view TreeView");
                            }
                        });
                    }
                    else
                    {
                        _logger.LogWarning("TreeViewItem container not found for file system item: {Path}", item.FullPath);
                    }
                }
                catch (Exception ex)
                {
                    // Failures in finding or scrolling to the container are only logged, so the
                    // click handling and editor opening below still run.
                    _logger.LogError(ex, "Error handling TreeView selection for item: {Path}", item.FullPath);
                }
                
                // Same two calls as TreeView_ItemInvoked, so choosing a file here acts like
                // clicking it in the tree.
                _model.Model.HandleFileViewClick(item);
                await _model.Model.ShowFileInEditor(item);
            }
        }
    }

    /// <summary>
    /// Lazy pre-order walk: a directory yields itself and then each descendant, while a file yields
    /// only itself; for example, folder A holding file b and folder C with file d yields A, b, C,
    /// d.
    /// </summary>
    private IEnumerable<FileSystemItem> GetAllFileSystemItems(FileSystemItem item)
    {
        yield return item;

        if (item.IsDirectory)
        {
            foreach (var child in item.Children.SelectMany(GetAllFileSystemItems))
            {
                yield return child;
            }
        }
    }

    public async void ItemSelected(object sender, RoutedEventArgs e)
    {
        // Throws when no model has been bound yet.
        ArgumentNullException.ThrowIfNull(_model);

        // Downcast the sender into a CheckBox
        if (sender is CheckBox checkbox)
        {
            // Get the data context of the checkbox
            var context = checkbox.DataContext;

            // Check if the context is a FileSystemItem
            if (context is FileSystemItem item)
            {
                // IsChecked is a nullable bool and is passed on as is, so an indeterminate state
                // reaches the model as null.
                await _model.Model.HandleFileCheckboxToggle(item, checkbox.IsChecked);

                // The hint is set only when a file, not a folder, becomes checked; unchecking
                // leaves the current hint.
                if (checkbox.IsChecked == true && !item.IsDirectory)
                {
                    _model.Model.NextStepTip = "After selecting files to set the context, click SEND.";
                }
            }
        }
    }

    private void RemoveSymbolItem_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button button && button.DataContext is SymbolItem symbolItem)
        {
            // Removes the symbol entry; nothing happens when no model is bound.
            _model?.Model.RemoveSymbolItem(symbolItem);
        }
    }

    private async void RemoveSelectedFile_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button button && button.DataContext is FileItem selectedFile)
        {
            // The removal uses a null-conditional call, but the refresh after it assumes the model
            // exists.
            _model?.Model.RemoveSelectedFile(selectedFile);
            await _model!.Model.UpdateSelectedFiles();
        }
    }

    public async void TreeView_ItemInvoked(TreeView sender, TreeViewItemInvokedEventArgs args)
    {
        // Both checks throw instead of returning, so the handler needs a bound model and a
        // FileSystemItem as the invoked item.
        ArgumentNullException.ThrowIfNull(_model);

        var item = args.InvokedItem as FileSystemItem;
        ArgumentNullException.ThrowIfNull(item);
        _model.Model.HandleFileViewClick(item);
        await _model.Model.ShowFileInEditor(item);
    }

    private async void DeleteItem_Click(object sender, RoutedEventArgs e)
    {
        if (sender is MenuFlyoutItem menuItem && menuItem.DataContext is FileSystemItem item)
        {
            // Close is the default button, so pressing Enter cancels instead of deleting.
            var dialog = new ContentDialog
            {
                Title = "Confirm Delete",
                Content = $"Are you sure you want to delete '{item.Name}'?",
                PrimaryButtonText = "Delete",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close
            };
            // A ContentDialog needs the XamlRoot of the current view before ShowAsync can display
            // it.
            dialog.XamlRoot = this.XamlRoot;
            
            var result = await dialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                try
                {
                    if (item.IsDirectory)
                    {
                        // The recursive flag deletes the folder along with all its contents.
                        Directory.Delete(item.FullPath, true);
                    }
                    else
                    {
                        File.Delete(item.FullPath);
                    }
                    
                    // The tree is rebuilt only after a successful delete.
                    await _model!.Model.OnRefresh();
                }
                catch (Exception ex)
                {
                    // Any IO error, such as a locked file or missing permission, goes to the
                    // model's exception handling with the item name in the message.
                    await _model!.Model.HandleException($"Error deleting {item.Name}: {ex.Message}", ex);
                }
            }
        }
    }

    private async void RenameItem_Click(object sender, RoutedEventArgs e)
    {
        if (sender is MenuFlyoutItem menuItem && menuItem.DataContext is FileSystemItem item)
        {
            var dialog = new ContentDialog
            {
                Title = "Rename Item",
                Content = "Enter the new name:",
                PrimaryButtonText = "Rename",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary
            };
            dialog.XamlRoot = this.XamlRoot;

            // The text box, pre-filled with the current name, replaces the dialog content, so it
            // is what the user edits.
            var textBox = new TextBox { Text = item.Name };
            dialog.Content = textBox;

            var result = await dialog.ShowAsync();
            if (result == ContentDialogResult.Primary && !string.IsNullOrWhiteSpace(textBox.Text))
            {
                string oldPath = item.FullPath;
                // The new name stays in the same parent folder; for example, "/src/a.cs" renamed
                // to "b.cs" becomes "/src/b.cs".
                string newPath = Path.Combine(Path.GetDirectoryName(oldPath)!, textBox.Text);
                string newName = textBox.Text;
                // The icon is chosen from the new name, so changing a file's extension can change
                // its icon.
                var newIcon = item.IsDirectory ? Utils.GetFolderIcon() : Utils.GetFileIcon(newName);
                bool isFile = !item.IsDirectory;
                // Type and selection state are captured before the move because the item itself is
                // updated later on the dispatcher.
                bool wasSelected = item.IsSelected == true;

                try
                {
                    // Checks both files and folders; keeping the same name also hits this, since
                    // the old path still exists, and nothing is moved.
                    if (File.Exists(newPath) || Directory.Exists(newPath))
                    {
                        await _model!.Model.SetErrorText($"Cannot rename: '{newName}' already exists.");
                        return; // Exit the method if the name already exists
                    }

                    if (item.IsDirectory)
                    {
                        Directory.Move(oldPath, newPath);
                    }
                    else
                    {
                        File.Move(oldPath, newPath);
                    }

                    // The bound item is updated through the dispatcher queue, so this runs after
                    // the current code yields rather than at once.
                    this.DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
                    {
                        item.Name = newName;
                        item.FullPath = newPath;
                        item.IconUri = newIcon;
                    });

                    if (isFile)
                    {
                        try
                        {
                            // For a selected file, the selection service maps the old path to the
                            // new one before the refresh, so the selection follows the renamed
                            // file.
                            if (wasSelected && _model != null)
                            {
                                _model.Model.SelectionService.UpdateRenamedFile(oldPath, newPath);
                                await _model.Model.UpdateSelectedFiles();
                            }
                            
                            // Selection is restored on the item after the path has been remapped.
                            item.IsSelected = wasSelected;
                            
                            await _model!.Model.OnRefresh();
                            
                            if (wasSelected)
                            {
                                // A second update after the refresh, so the selected-files list
                                // reflects the rebuilt tree.
                                await _model.Model.UpdateSelectedFiles();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors here are only logged because the file has already been
                            // renamed on disk.
                            _logger.LogError(ex, "Error updating selection after rename");
                        }
                    }
                    else
                    {
                        // Folders get only a refresh; their selection is not remapped.
                        await _model!.Model.OnRefresh();
                    }
                }
                catch (Exception ex)
                {
                    // Catches move failures, for example a missing source or an invalid name.
                    await _model!.Model.HandleException($"Error renaming {item.Name}: {ex.Message}", ex);
                }
            }
        }
    }

    private async void NewFile_Click(object sender, RoutedEventArgs e)
    {
        if (sender is MenuFlyoutItem menuItem && menuItem.DataContext is FileSystemItem item)
        {
            var dialog = new ContentDialog
            {
                Title = "New File",
                Content = "Enter the name for the new file:",
                PrimaryButtonText = "Create",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary
            };
            dialog.XamlRoot = this.XamlRoot;

            var textBox = new TextBox
            {
                PlaceholderText = "filename.txt",
            };
            dialog.Content = textBox;

            var result = await dialog.ShowAsync();
            if (result == ContentDialogResult.Primary && !string.IsNullOrWhiteSpace(textBox.Text))
            {
                // Right-clicking a folder creates the file inside it, and right-clicking a file
                // creates it next to that file; for example, "/p/a.txt" with "b.txt" gives
                // "/p/b.txt". Checks for existing files are left to HandleNew.
                var newPath = Path.Combine(item.IsDirectory ? item.FullPath : Path.GetDirectoryName(item.FullPath)!, textBox.Text);

                await _model!.Model.HandleNew(newPath);
            }
        }
    }
    
    private async void NewFolder_Click(object sender, RoutedEventArgs e)
    {
        if (sender is MenuFlyoutItem menuItem && menuItem.DataContext is FileSystemItem item)
        {
            var dialog = new ContentDialog
            {
                Title = "New Folder",
                Content = "Enter the name for the new folder:",
                PrimaryButtonText = "Create",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary
            };
            dialog.XamlRoot = this.XamlRoot;

            var textBox = new TextBox
            {
                PlaceholderText = "New Folder",
            };
            dialog.Content = textBox;
    
            var result = await dialog.ShowAsync();
            if (result == ContentDialogResult.Primary && !string.IsNullOrWhiteSpace(textBox.Text))
            {
                // Same placement rule as for new files: inside a folder, or beside a file.
                var newPath = Path.Combine(item.IsDirectory ? item.FullPath : Path.GetDirectoryName(item.FullPath)!, textBox.Text);
    
                try
                {
                    // Only an existing folder is caught here; if a file already has that name,
                    // CreateDirectory throws and the catch below reports it.
                    if (Directory.Exists(newPath))
                    {
                        await _model!.Model.SetErrorText($"Folder {textBox.Text} already exists");
                        return;
                    }

                    Directory.CreateDirectory(newPath);
                    // Refresh runs only after the folder has been created.
                    await _model!.Model.OnRefresh();
                }
                catch (Exception ex)
                {
                    await _model!.Model.HandleException($"Error creating folder: {ex.Message}", ex);
                }
            }
        }
    }
    
    private async void DuplicateItem_Click(object sender, RoutedEventArgs e)
    {
        if (sender is MenuFlyoutItem menuItem && menuItem.DataContext is FileSystemItem item)
        {
            try
            {
                // Get source path and create new path with " copy" suffix
                string sourcePath = item.FullPath;
                // The name is split into stem and extension so the suffix goes before the
                // extension, and folders are split the same way: "lib.v2" becomes "lib copy.v2".
                string directory = Path.GetDirectoryName(sourcePath)!;
                string fileName = Path.GetFileNameWithoutExtension(sourcePath);
                string extension = Path.GetExtension(sourcePath);
                
                // Create new path with " copy" suffix
                string newPath = Path.Combine(directory, $"{fileName} copy{extension}");
                
                // If file already exists (with " copy"), add number
                int copyCount = 2;
                // Counts up until a free name is found: "a copy.txt", then "a copy (2).txt", "a
                // copy (3).txt", and so on; both files and folders count as taken.
                while (File.Exists(newPath) || Directory.Exists(newPath))
                {
                    newPath = Path.Combine(directory, $"{fileName} copy ({copyCount}){extension}");
                    copyCount++;
                }

                if (item.IsDirectory)
                {
                    // Copy directory and its contents
                    Utils.CopyDirectory(sourcePath, newPath, true);
                }
                else
                {
                    File.Copy(sourcePath, newPath);
                    // The new path is registered with the selection service before the refresh
                    // that adds it to the tree.
                    _model?.Model?.SelectionService.PreAddingSelectedFile(newPath);
                }

                // Refresh to show new item
                await _model!.Model.OnRefresh();
                
                // Auto-select the duplicated file if it's a file
                if (!item.IsDirectory)
                {
                    // Find the newly created file in the tree and select it
                    var fileTree = _model?.Model.FileTreeService.GetDirectoryStructure();
                    // After the refresh the tree holds new nodes, so the copy is found by its path
                    // and then marked selected.
                    var newFileItem = fileTree?.SelectMany(i => GetAllFileSystemItems(i)).FirstOrDefault(i => i.FullPath == newPath);

                    if (newFileItem is not null)
                    {
                        newFileItem.IsSelected = true;
                        // Rebuilds the selected-files list so it includes the copy.
                        await _model!.Model.UpdateSelectedFiles();
                    }
                }
            }
            catch (Exception ex)
            {
                await _model!.Model.HandleException($"Error duplicating {item.Name}: {ex.Message}", ex);
            }
        }
    }

    private async void RevealInFileManager_Click(object sender, RoutedEventArgs e)
    {
        if (sender is MenuFlyoutItem menuItem && menuItem.DataContext is FileSystemItem item)
        {
            string path = item.FullPath;
            // Returns without a message when the item no longer exists on disk.
            if (!File.Exists(path) && !Directory.Exists(path))
            {
                return;
            }

            try
            {
                // Opens the parent folder, so a folder item reveals the folder that contains it,
                // not its own contents.
                await Windows.System.Launcher.LaunchFolderPathAsync(Path.GetDirectoryName(path));
            }
            catch (Exception ex)
            {
                await _model!.Model.HandleException($"Error revealing file in File Manager: {ex.Message}", ex);
            }
        }
    }

    /// <summary>
    /// Runs on right-click, before the flyout opens, and rewrites the labels of the two ignore
    /// entries for the clicked node; the entries are found by their x:Name.
    /// </summary>
    private void OnTreeViewItemRightTapped(object sender, RightTappedRoutedEventArgs e)
    {
        if (sender is TreeViewItem treeViewItem)
        {
            // Get the MenuFlyout from the context menu
            if (treeViewItem.ContextFlyout is MenuFlyout menuFlyout)
            {
                foreach (var menuItemBase in menuFlyout.Items)
                {
                    if (menuItemBase is MenuFlyoutItem menuItem &&
                        treeViewItem.DataContext is FileSystemItem item)
                    {
                        if (menuItem.Name == "IgnoreItem")
                        {
                            // Backslashes become forward slashes, so the label uses one path style
                            // on every platform before the path is shortened to 60.
                            string shortenedPath = item.FullPath.Replace("\\", "/", StringComparison.OrdinalIgnoreCase);
                            shortenedPath = Services.Paths.FilePaths.ShortenPath(shortenedPath, 60);
                            // Update the text to include the item name
                            menuItem.Text = item.IsDirectory ? $"Ignore \"{shortenedPath}/\"" : $"Ignore \"{shortenedPath}\"";
                        }
                        else if (menuItem.Name == "IgnoreAllItem")
                        {
                            // For a folder, the second entry offers to ignore that folder name and
                            // is made visible; for a file, its visibility is left as it is.
                            if (item.IsDirectory)
                            {
                                menuItem.Text = $"Ignore \"{item.Name}/\"";
                                menuItem.Visibility = Visibility.Visible;
                                // Skips the extension label, which applies only to files.
                                continue;
                            }
                            
                            string extension = Path.GetExtension(item.Name);
                            // The extension includes its dot, e.g. ".cs"; a file without one gives
                            // an empty quoted label.
                            menuItem.Text = $"Ignore \"{extension}\" files";
                        }
                    }
                }
            }
        }
    }

    private async void IgnoreItem_Click(object sender, RoutedEventArgs e)
    {
        if (sender is MenuFlyoutItem menuItem && menuItem.DataContext is FileSystemItem item)
        {
            // The node comes from the menu item's DataContext, which the tree sets to the clicked
            // item.
            await _model!.Model.HandleIgnoreItem(item);
        }
    }

    private async void IgnoreAllItem_Click(object sender, RoutedEventArgs e)
    {
        if (sender is MenuFlyoutItem menuItem && menuItem.DataContext is FileSystemItem item)
        {
            // Unlike IgnoreItem, this is the broad form that the label describes: a folder name,
            // or every file with this extension.
            await _model!.Model.HandleIgnoreAllItem(item);
        }
    }

    private void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
    {
        // A null or non-model DataContext does not clear the stored model.
        if (DataContext is BindableMainModel mainModel)
        {
            _model = mainModel;
        }
    }

    private async void LeftSide_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Keys are ignored until a model is bound, so F2 and F5 are not marked handled in that
        // case.
        if (_model == null) return;

        // Get the selected item for F2
        var selectedItem = DirectoryTreeView.SelectedItem as FileSystemItem;

        // Handle F2 key for rename
        if (e.Key == Windows.System.VirtualKey.F2)
        {
            // The key is consumed even when nothing is selected in the tree.
            e.Handled = true; // Prevent further handling of the key

            if (selectedItem != null)
            {
                _logger.LogInformation("F2 key pressed, renaming item: {Path}", selectedItem.FullPath);
                
                // RenameItem_Click is async void and is not awaited, so this handler continues
                // while the rename dialog is open.
                try 
                {
                    // Focuses the tree node and scrolls it into view so the user sees which item
                    // is being renamed; a node without a container is skipped.
                    if (DirectoryTreeView.ContainerFromItem(selectedItem) is TreeViewItem container)
                    {
                        container.Focus(FocusState.Programmatic);
                        container.StartBringIntoView();
                    }

                    // Create and simulate a MenuFlyoutItem with the selected item in its context
                    var renameFlyoutItem = new MenuFlyoutItem
                    {
                        DataContext = selectedItem,
                        Name = "RenameItem",
                        Text = "Rename"
                    };
                    
                    // Call the actual Rename method which contains all the validation and file system logic
                    RenameItem_Click(renameFlyoutItem, new RoutedEventArgs());
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Error handling F2 key for rename");
                    // Shows the failure to the user as well as logging it.
                    await _model.Model.SetErrorText($"Error initiating rename: {ex.Message}", ex);
                }
            }
            else
            {
                _logger.LogWarning("F2 key pressed but no item is selected in the tree view");
            }
        }
        else if (e.Key == Windows.System.VirtualKey.F5)
        {
            e.Handled = true; // Prevent further handling of the key
            // F5 runs the model's run action; nothing else happens here.
            await _model.Model.OnRun();
        }
    }
}
