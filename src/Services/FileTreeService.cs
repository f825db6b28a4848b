/*
 * Keeps an in-memory tree of FileSystemItem nodes under a single root folder and answers lookups
 * against it. LoadFileTree wraps PopulateDirectoryStructure with a progress flag. Once the rebuild
 * and the content index finish, it raises DirectoryStructureChanged on the dispatcher. Before each
 * rebuild the expanded folders are captured, from settings on first load and otherwise from the
 * current tree, so the new tree can restore them. Every search walks the tree depth-first from the
 * root list.
 */
using System.Text.Json;
using Microsoft.Extensions.Logging;
using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.File;
using Uno.Extensions;
using Uno.Extensions.Reactive;

namespace TeldeLia.Services;

public class FileTreeService
{
	private readonly ISettingsService _settingsService;
	private readonly IndexService _indexService;
	/// <summary>
	/// Top level of the tree; after a load it holds exactly one root folder. GetDirectoryStructure
	/// returns this same instance, so holders of it see later rebuilds in place.
	/// </summary>
	private readonly List<FileSystemItem> _directoryStructure;

	public FileTreeService(ISettingsService _settingsService,
		IndexService _indexService,
		ILogger<FileTreeService> _logger)
	{
		this._settingsService = _settingsService;
		this._indexService = _indexService;
		_directoryStructure = new List<FileSystemItem>();
	}

	/// <summary>
	/// Raised by LoadFileTree after a rebuild completes without throwing; the payload is the live
	/// root list.
	/// </summary>
	public event EventHandler<IEnumerable<FileSystemItem>> DirectoryStructureChanged;

	/// <summary>
	/// Each ancestor is found by a fresh search from the root for the directory part of the current
	/// path. For C:\a\b\c.txt it expands C:\a\b, then C:\a, and stops once no node has the next
	/// parent path; only then is the item marked as last clicked.
	/// </summary>
	public void EnsureItemVisible(FileSystemItem item)
	{
		var parentItem = FindParentItem(item.FullPath, _directoryStructure);
		while (parentItem != null)
		{
			parentItem.IsExpanded = true;
			parentItem = FindParentItem(parentItem.FullPath, _directoryStructure);
		}
		item.IsLastClicked = true;
	}

	/// <summary>
	/// Ensure parent is expanded (when user clicking on a item and scroll to it)
	/// </summary>
	/// <param name="item"></param>
	public void EnsureParentExpanded(FileSystemItem item)
	{
		var parentItem = FindParentItem(item.FullPath, _directoryStructure);
		while (parentItem != null)
		{
			parentItem.IsExpanded = true;
			if (parentItem.ParentItem != null)
			{
				parentItem = parentItem.ParentItem;
			} else
			{
				parentItem = FindParentItem(parentItem.FullPath, _directoryStructure);
			}
		}
	}

	/// <summary>
	/// Looks for the node whose FullPath equals the directory part of path, ignoring case. The
	/// recursion passes path unchanged, so every level seeks the same parent. A path with no
	/// directory part yields null at once, which ends the callers' loops.
	/// </summary>
	private FileSystemItem FindParentItem(string path, List<FileSystemItem> items)
	{
		var parentPath = Path.GetDirectoryName(path);
		if (string.IsNullOrEmpty(parentPath))
			return null;

		foreach (var item in items)
		{
			if (item.FullPath.Equals(parentPath, StringComparison.OrdinalIgnoreCase))
				return item;

			if (item.IsDirectory)
			{
				var found = FindParentItem(path, item.Children.ToList());
				if (found != null)
					return found;
			}
		}
		return null;
	}

	/// <summary>
	/// Relies on the exact, case-sensitive match of FindFileSystemItem, unlike the case-insensitive
	/// parent search.
	/// </summary>
	public bool IsFileExistInFileTree(string path)
	{
		var item = FindFileSystemItem(path);
		return item != null;
	}

	/// <summary>
	/// Both arguments exist for recursion; a public call starts a new list at the root. Folders are
	/// added in pre-order, and the walk only descends into expanded folders, so an expanded folder
	/// inside a collapsed one is not recorded.
	/// </summary>
	public List<string> GetExpandedFolders(List<string> expandedFolders = null, List<FileSystemItem> fileTreeNodes = null)
	{
		if (expandedFolders == null)
		{
			expandedFolders = [];
		}
		if (fileTreeNodes == null)
		{
			fileTreeNodes = _directoryStructure;
		}
		foreach (var item in fileTreeNodes)
		{
			if (item.IsDirectory && item.IsExpanded)
			{
				expandedFolders.Add(item.FullPath);

				// Recursively add subdirectories
				expandedFolders = GetExpandedFolders(expandedFolders, item.Children.ToList());
			}
		}
		return expandedFolders;
	}

	/// <summary>
	/// Collects only non-directory items, depth-first in child order, from the first root when none
	/// is given; the start node itself is never included, and an unloaded tree gives an empty list.
	/// </summary>
	public IList<FileSystemItem> GetAllFiles(FileSystemItem root = null)
	{
		List<FileSystemItem> items = [];
		if (_directoryStructure.Count == 0)
		{
			return items;
		}
		if (root == null)
		{
			root = _directoryStructure.First();
		}
		foreach (var item in root.Children)
		{
			if (item.IsDirectory)
			{
				items.AddRange(GetAllFiles(item));
			} else
			{
				items.Add(item);
			}
		}
		return items;
	}

	/// <summary>
	/// Get all files and folders in the tree-like structure with indentation and tree characters
	/// 
	/// Example output:
	/// ├── README.md
	/// └── TeldeLia/
	/// ....├── Repository/
	/// ........└── ISettingsRepository.cs
	/// ....├── Services/
	/// ........└── DataService.cs
	/// </summary>
	/// <param name="root"></param>
	/// <param name="indent"></param>
	/// <param name="isLast"></param>
	/// <returns></returns>
	public List<string> GetAllFilesHumanTree(FileSystemItem root = null, string indent = "", bool isLast = true)
	{
		List<string> items = [];
		if (_directoryStructure.Count == 0)
		{
			return items;
		}
		if (root == null)
		{
			root = _directoryStructure.First();
		}

		for (int i = 0; i < root.Children.Count; i++)
		{
			var item = root.Children[i];
			bool isLastChild = (i == root.Children.Count - 1);
			string prefix = isLastChild ? "└── " : "├── ";
			string line = indent + prefix + item.Name;

			items.Add(line);

			if (item.IsDirectory)
			{
				string newIndent = indent + (isLastChild ? "    " : "│   ");
				items.AddRange(GetAllFilesHumanTree(item, newIndent, isLastChild));
			}
		}

		return items;
	}

	/// <summary>
	/// 1. Collect saved expanded folders from settings
	/// 2. Ignore search patterns for selected folder
	/// 3. Populate _directoryStructure with FileSystemItem
	/// </summary>
	/// <param name="path"></param>
	/// <param name="dispatcher"></param>
	/// <param name="selectedFiles"></param>
	/// <param name="isProgressActive"></param>
	/// <param name="isFirstLoad"></param>
	/// <returns></returns>
	public async Task PopulateDirectoryStructure(string path,
		IDispatcher dispatcher,
		IList<FileItem> selectedFiles,
		IState<bool> isProgressActive,
		bool? isFirstLoad = false)
	{
		// A missing folder leaves the current tree and index untouched.
		if (!Directory.Exists(path))
		{
			return;
		}
		List<string> expandedFolders;
		// Only an explicit true reads the saved list; false or null reuse the live tree's expanded
		// state.
		if (isFirstLoad == true)
		{
			// The setting holds a JSON array of folder paths; a JSON null falls back to an empty
			// list.
			expandedFolders = JsonSerializer.Deserialize<List<string>>(_settingsService.GetSetting<string>("ExpandedFolders")) ?? new List<string>();
		} else
		{
			expandedFolders = GetExpandedFolders();
		}
		IList<(System.Text.RegularExpressions.Regex Regex, bool IsNegated)> patterns = Helper.ParseIgnoreStrings(_settingsService.GetSetting<string>("IgnorePatterns"));
		var rootFolder = new FileSystemItem(null, Path.GetFileName(path), path, true, true);
		SetFileTreeForegroundColor(rootFolder);
		// Clearing must follow GetExpandedFolders above, which reads the old tree; swapping the
		// steps would lose the expansion state.
		this._directoryStructure.Clear();
		this._directoryStructure.Add(rootFolder);
		await Helper.TraverseAndPopulate(path, rootFolder, selectedFiles, expandedFolders, patterns, dispatcher);
		await _indexService.BuildContentIndex(_directoryStructure.ToList());
	}

	private void SetFileTreeForegroundColor(FileSystemItem rootFolder)
	{
		rootFolder.FileTreeForegroundColor = _settingsService.GetSetting<string>("FileTreeForegroundColor");
	}

	public FileSystemItem FindFileSystemItem(string fullPath)
	{
		return FindFileSystemItem(fullPath, _directoryStructure);
	}

	/// <summary>
	/// Ordinal, case-sensitive comparison of FullPath; returns the first match in depth-first
	/// order, or null.
	/// </summary>
	private FileSystemItem FindFileSystemItem(string fullPath, List<FileSystemItem> items)
	{
		foreach (var item in items)
		{
			if (item.FullPath == fullPath)
			{
				return item;
			}

			if (item.IsDirectory)
			{
				var foundInChild = FindFileSystemItem(fullPath, item.Children.ToList());
				if (foundInChild != null)
					return foundInChild;
			}
		}

		return null;
	}

	public List<FileSystemItem> GetDirectoryStructure()
	{
		return _directoryStructure;
	}

	public async Task LoadFileTree(string path,
		IDispatcher dispatcher,
		IList<FileItem> selectedFiles,
		IState<bool> isProgressActive,
		bool? isFirstLoad)
	{
		// The flag is set before any work and cleared in finally, so a failed load still ends the
		// progress state. If population throws, the event is never raised.
		await isProgressActive.SetAsync(true);
		try
		{
			await PopulateDirectoryStructure(path, dispatcher, selectedFiles, isProgressActive, isFirstLoad);
			await dispatcher.ExecuteAsync(() =>
			{
				DirectoryStructureChanged?.Invoke(this, GetDirectoryStructure());
			});
		}
		finally
		{
			await isProgressActive.SetAsync(false);
		}
	}
}
