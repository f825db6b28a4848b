/*
 * Keeps the list of selected files as FileItem records and mirrors it onto the IsSelected flag of
 * tree nodes from FileTreeService. SelectFile is the main path: it sets the node's flag, edits the
 * list through UpdateSelectedItems, and raises SelectedFilesChanged with a copy of the list. The
 * UpdateSelectedItems overloads only edit the list and do not raise the event. Entries are never
 * edited in place: a change of size or path removes the entry and appends a new FileItem, moving
 * it to the end. Relative paths are computed against the first root from GetDirectoryStructure.
 */
using System.IO;
using TeldeLia.Models;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services;

public class SelectionService
{
    readonly ILogger<SelectionService> _logger;
    readonly FileTreeService _fileTreeService;

    /// <summary>
    /// Each notification carries a fresh copy of the list, so handlers can keep or change it
    /// without affecting this service.
    /// </summary>
    public event Action<IList<FileItem>>? SelectedFilesChanged;

    /// <summary>
    /// Entries are looked up by exact, case-sensitive FullPath comparison.
    /// </summary>
    IList<FileItem> selectedFiles { get; set; } = [];

    public SelectionService(ILogger<SelectionService> logger, FileTreeService fileTreeService)
    {
        this._logger = logger;
        this._fileTreeService = fileTreeService;
    }

    /// <summary>
    /// When the path has a tree node, nothing happens unless its IsSelected differs from the
    /// request; a null IsSelected counts as different from both true and false. Repeating a call is
    /// therefore a no-op with no event. When no node is found, the list is updated and the event
    /// raised on every call, even if nothing changed.
    /// </summary>
    public void SelectFile(string fullPath, bool isSelected)
    {
        if (_fileTreeService.FindFileSystemItem(fullPath) is FileSystemItem fileSystemItem)
        {
            if (fileSystemItem.IsSelected != isSelected)
            {
                fileSystemItem.IsSelected = isSelected;
                UpdateSelectedItems(fullPath, isSelected);
                SelectedFilesChanged?.Invoke(GetSelectedFiles());
            }
        }
        else
        {
            UpdateSelectedItems(fullPath, isSelected);
            SelectedFilesChanged?.Invoke(GetSelectedFiles());
        }
    }

    /// <summary>
    /// Same flow as the overload above, but the caller's fileSize is stored instead of being read
    /// from disk, and an existing entry is replaced even when its size is unchanged.
    /// </summary>
    public void SelectFile(string fullPath, bool isSelected, long fileSize)
    {
        if (_fileTreeService.FindFileSystemItem(fullPath) is FileSystemItem fileSystemItem)
        {
            if (fileSystemItem.IsSelected != isSelected)
            {
                fileSystemItem.IsSelected = isSelected;
                UpdateSelectedItems(fullPath, isSelected, fileSize);
                SelectedFilesChanged?.Invoke(GetSelectedFiles());
            }
        }
        else
        {
            UpdateSelectedItems(fullPath, isSelected, fileSize);
            SelectedFilesChanged?.Invoke(GetSelectedFiles());
        }
    }

    /// <summary>
    /// Returns a new list on each call, so edits to it never reach selectedFiles.
    /// </summary>
    public IList<FileItem> GetSelectedFiles()
    {
        return [.. selectedFiles];
    }

    /// <summary>
    /// Adds the file to the list and raises the event without touching any tree node's IsSelected,
    /// so a later SelectFile for this path can still see the node as unselected and run. A path
    /// already in the list is ignored, and a missing file is added with size 0.
    /// </summary>
    public void PreAddingSelectedFile(string fileFullPath)
    {
        if (string.IsNullOrEmpty(fileFullPath))
        {
            _logger.LogWarning("PreAddingSelectedFile called with null or empty fileFullPath");
            return;
        }

        if (selectedFiles.All(item => item.FullPath != fileFullPath))
        {
            var structure = _fileTreeService.GetDirectoryStructure();
            // For example, root C:\repo and file C:\repo\src\a.cs give src\a.cs.
            var relativePath = Path.GetRelativePath(structure.Count > 0 ?
                                                    structure[0].FullPath : "", fileFullPath);

            // Get the actual file size if the file exists
            long fileSize = 0;
            if (System.IO.File.Exists(fileFullPath))
            {
                fileSize = new FileInfo(fileFullPath).Length;
            }

            selectedFiles.Add(new FileItem(Path.GetFileName(fileFullPath), fileFullPath, relativePath, fileSize));
            SelectedFilesChanged?.Invoke(GetSelectedFiles());
        }
    }

    /// <summary>
    /// Replaces the entry for this path with one carrying fileSize, or appends a new one if none
    /// exists. The event is raised in both cases, even when the size is the same. Tree nodes are
    /// not updated.
    /// </summary>
    public void UpdateFileSize(string fileFullPath, long fileSize)
    {
        if (string.IsNullOrEmpty(fileFullPath))
        {
            _logger.LogWarning("UpdateFileSize called with null or empty fileFullPath");
            return;
        }

        _logger.LogInformation($"Updating file size for {fileFullPath}: {fileSize} bytes");

        var existingFile = selectedFiles.FirstOrDefault(item => item.FullPath == fileFullPath);
        if (existingFile != null)
        {
            _logger.LogInformation($"Existing file found: {existingFile.Name}, Current size: {existingFile.Size}, New size: {fileSize}");

            // Remove the existing file and add a new one with updated size
            selectedFiles.Remove(existingFile);
            selectedFiles.Add(new FileItem(existingFile.Name, existingFile.FullPath,
                                        existingFile.RelativePath, fileSize));

            SelectedFilesChanged?.Invoke(GetSelectedFiles());
        }
        else
        {
            _logger.LogInformation($"File {fileFullPath} not in selected files yet, adding it with size {fileSize}");

            // If the file doesn't exist in the selected files, add it
            var structure = _fileTreeService.GetDirectoryStructure();
            var relativePath = Path.GetRelativePath(
                structure.Count > 0 ? structure[0].FullPath : "",
                fileFullPath
            );

            selectedFiles.Add(new FileItem(Path.GetFileName(fileFullPath), fileFullPath, relativePath, fileSize));
            SelectedFilesChanged?.Invoke(GetSelectedFiles());
        }
        // Log the result
        _logger.LogInformation("Updated selected files:");
        foreach (var file in selectedFiles)
        {
            _logger.LogInformation($"  {file.Name}: {file.Size} bytes");
        }
    }

    /// <summary>
    /// Edits only the list, never a tree node, and raises no event. A null isSelected changes
    /// nothing. Selecting an absent path appends it with its size on disk, or 0 if the file is
    /// missing. Selecting a present path refreshes the size only when the file exists and its
    /// length has changed. Deselecting removes the first entry with that path.
    /// </summary>
    public void UpdateSelectedItems(string fullPath, bool? isSelected)
    {
        if (string.IsNullOrEmpty(fullPath))
        {
            _logger.LogWarning("UpdateSelectedItems called with null or empty fullPath");
            return;
        }

        if (isSelected.HasValue)
        {
            if ((bool)isSelected)
            {
                var existingFile = selectedFiles.FirstOrDefault(item => item.FullPath == fullPath);
                if (existingFile == null)
                {
                    var structure = _fileTreeService.GetDirectoryStructure();
                    var relativePath = Path.GetRelativePath(structure.Count > 0 ? structure[0].FullPath : "", fullPath);

                    // Get the actual file size if the file exists
                    long fileSize = 0;
                    if (System.IO.File.Exists(fullPath))
                    {
                        fileSize = new FileInfo(fullPath).Length;
                        _logger.LogInformation($"Adding file to selection: {fullPath}, Size: {fileSize} bytes");
                    }

                    selectedFiles.Add(new FileItem(Path.GetFileName(fullPath), fullPath, relativePath, fileSize));
                }
                else
                {
                    // Update the file size if it has changed
                    if (System.IO.File.Exists(fullPath))
                    {
                        var currentFileSize = new FileInfo(fullPath).Length;
                        if (currentFileSize != existingFile.Size)
                        {
                            _logger.LogInformation($"Updating file size in selection: {fullPath}, Old: {existingFile.Size}, New: {currentFileSize} bytes");

                            selectedFiles.Remove(existingFile);
                            selectedFiles.Add(new FileItem(existingFile.Name, existingFile.FullPath,
                                                          existingFile.RelativePath, currentFileSize));
                        }
                    }
                }
            }
            else
            {
                var existingFile = selectedFiles.FirstOrDefault(f => f.FullPath == fullPath);
                if (existingFile != null)
                {
                    selectedFiles.Remove(existingFile);
                }
            }
        }
    }

    /// <summary>
    /// Unlike the overload above, this never reads the disk and trusts fileSize. A present entry is
    /// always removed and appended again, which moves it to the end.
    /// </summary>
    public void UpdateSelectedItems(string fullPath, bool? isSelected, long fileSize)
    {
        if (string.IsNullOrEmpty(fullPath))
        {
            _logger.LogWarning("UpdateSelectedItems called with null or empty fullPath");
            return;
        }

        if (isSelected.HasValue)
        {
            if ((bool)isSelected)
            {
                var existingFile = selectedFiles.FirstOrDefault(item => item.FullPath == fullPath);
                if (existingFile != null)
                {
                    selectedFiles.Remove(existingFile);
                    selectedFiles.Add(new FileItem(existingFile.Name, existingFile.FullPath,
                                                  existingFile.RelativePath, fileSize));
                }
                else
                {
                    var structure = _fileTreeService.GetDirectoryStructure();
                    var relativePath = Path.GetRelativePath(structure.Count > 0 ? structure[0].FullPath : "", fullPath);
                    selectedFiles.Add(new FileItem(Path.GetFileName(fullPath), fullPath, relativePath, fileSize));
                }
            }
            else
            {
                var existingFile = selectedFiles.FirstOrDefault(f => f.FullPath == fullPath);
                if (existingFile != null)
                {
                    selectedFiles.Remove(existingFile);
                }
            }
        }
    }

    /// <summary>
    /// Deselecting through SelectFile also clears IsSelected on each entry's tree node, and
    /// subscribers may get one event per entry before the list is finally empty.
    /// </summary>
    public void ClearSelectedFiles()
    {
        // The loop runs over a snapshot because SelectFile removes entries from selectedFiles
        // while it is iterating. The Clear afterwards also drops entries whose tree item was
        // already deselected, since SelectFile skips those, and tells subscribers of them.
        foreach (var file in selectedFiles.ToList())
        {
            SelectFile(file.FullPath, false);
        }

        var leftOver = selectedFiles.Any();
        selectedFiles.Clear();
        if (leftOver)
        {
            SelectedFilesChanged?.Invoke(GetSelectedFiles());
        }
    }

    /// <summary>
    /// Adds to the current selection rather than replacing it: paths not listed keep their state.
    /// Each path goes through SelectFile, so up to one event fires per path, and paths whose tree
    /// node is already selected are skipped. The parameter hides the selectedFiles property inside
    /// this method, so the loop reads the argument.
    /// </summary>
    public void SetSelectedFiles(IList<string> selectedFiles)
    {
        foreach (var file in selectedFiles)
        {
            SelectFile(file, true);
        }
    }

    /// <summary>
    /// Moves the selection from oldPath to newPath. The new entry takes the new file name and
    /// relative path, and its size comes from disk, or from the old entry if newPath does not exist
    /// yet. If oldPath is not selected, only a warning is logged and neither the list nor the tree
    /// changes.
    /// </summary>
    public void UpdateRenamedFile(string oldPath, string newPath)
    {
        if (string.IsNullOrEmpty(oldPath) || string.IsNullOrEmpty(newPath))
        {
            _logger.LogWarning("UpdateRenamedFile called with null or empty path");
            return;
        }

        _logger.LogInformation($"Updating renamed file in selection: {oldPath} -> {newPath}");

        // Log current selected files before update
        _logger.LogInformation("Current selected files before rename update:");
        foreach (var file in selectedFiles)
        {
            _logger.LogInformation($"  {file.FullPath}");
        }

        var existingFile = selectedFiles.FirstOrDefault(item => item.FullPath == oldPath);
        if (existingFile != null)
        {
            selectedFiles.Remove(existingFile);
            _logger.LogInformation($"Removed old file entry: {oldPath}");

            var structure = _fileTreeService.GetDirectoryStructure();
            var relativePath = Path.GetRelativePath(structure.Count > 0 ? structure[0].FullPath : "", newPath);

            // Get the actual file size if the file exists
            long fileSize = 0;
            if (System.IO.File.Exists(newPath))
            {
                fileSize = new FileInfo(newPath).Length;
            }
            else
            {
                // Keep the original file size if the file doesn't exist yet
                fileSize = existingFile.Size;
            }

            selectedFiles.Add(new FileItem(Path.GetFileName(newPath), newPath, relativePath, fileSize));
            _logger.LogInformation($"Added new file entry: {newPath}");
            // The event fires before the tree node is marked, so a handler reading the node's
            // IsSelected may not yet see it selected.
            SelectedFilesChanged?.Invoke(GetSelectedFiles());

            // Ensure the renamed file's state in the tree remains selected
            var fileSystemItem = _fileTreeService.FindFileSystemItem(newPath);
            if (fileSystemItem is not null)
            {
                // Setting the flag directly leaves the list alone and raises no further event,
                // whereas SelectFile would also update the list and notify again.
                fileSystemItem.IsSelected = true;
                _logger.LogInformation($"Updated tree item selection state for: {newPath}");
            }

            // Log selected files after update
            _logger.LogInformation("Selected files after rename update:");
            foreach (var file in selectedFiles)
            {
                _logger.LogInformation($"  {file.FullPath}");
            }
        }
        else
        {
            _logger.LogWarning($"File not found in selected files: {oldPath}");
        }
    }
}
