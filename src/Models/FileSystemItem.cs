/*
 * A file-tree node that the tree view binds to. Each settable property goes through Set, which
 * raises PropertyChanged only when the value really changes. ParentItem and IsDirectory are fixed
 * at construction, and Children is one observable collection that the owner fills. The icon is
 * chosen once: the folder icon, or a file icon picked by the name.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TeldeLia.Services.File;

namespace TeldeLia.Models;

/// <summary>
/// A node of the file tree; the tree view binds to it, so every changing property raises
/// PropertyChanged.
/// </summary>
public class FileSystemItem : INotifyPropertyChanged
{
    public FileSystemItem(FileSystemItem? parentItem, string name, string fullPath, bool isDirectory, bool isExpanded, bool isSelected = false)
    {
        ParentItem = parentItem;
        _name = name;
        _fullPath = fullPath;
        IsDirectory = isDirectory;
        _isExpanded = isExpanded;
        _isSelected = isSelected;
        // Renaming the item later does not change IconUri; only its own setter does.
        _iconUri = isDirectory ? Utils.GetFolderIcon() : Utils.GetFileIcon(name);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public FileSystemItem? ParentItem { get; }
    public bool IsDirectory { get; }
    public bool IsFile => !IsDirectory;
    public ObservableCollection<FileSystemItem> Children { get; } = new();

    private string _name;
    public string Name { get => _name; set => Set(ref _name, value); }

    private string _fullPath;
    public string FullPath { get => _fullPath; set => Set(ref _fullPath, value); }

    private bool _isExpanded;
    public bool IsExpanded { get => _isExpanded; set => Set(ref _isExpanded, value); }

    /// <summary>
    /// Nullable, although the constructor only ever passes true or false.
    /// </summary>
    private bool? _isSelected;
    public bool? IsSelected { get => _isSelected; set => Set(ref _isSelected, value); }

    private bool _isLastClicked;
    public bool IsLastClicked { get => _isLastClicked; set => Set(ref _isLastClicked, value); }

    private string _fileTreeForegroundColor;
    public string FileTreeForegroundColor { get => _fileTreeForegroundColor; set => Set(ref _fileTreeForegroundColor, value); }

    private string _iconUri;
    public string IconUri { get => _iconUri; set => Set(ref _iconUri, value); }

    private void Set<T>(ref T field, T value, [CallerMemberName] string? name = null)
    {
        // Setting a property to the value it already has returns here with no event, so a two-way
        // binding that writes back the same value raises nothing.
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return;
        }
        field = value;
        // CallerMemberName fills name with the calling property, for example "IsExpanded".
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
