/*
 * Project builds a temporary project and data folder, points XDG_DATA_HOME at the data folder,
 * takes its services from the App's container, and opens the Lucene index for the root. Tests load
 * the tree through Load, which captures the structure that DirectoryStructureChanged reports. The
 * tests cover expanded folders, name filters, search inside files, and ticked files saved and then
 * restored by a second Project on the same folders. The last test checks the ignore-pattern helper
 * on its own.
 */
using System.Reflection;
using System.Text.Json;
using Lucene.Net.Index;
using Microsoft.Extensions.DependencyInjection;
using TeldeLia.Models;
using TeldeLia.Presentation;
using TeldeLia.Services;
using TeldeLia.Services.File;
using TeldeLia.Services.Interfaces;
using Uno.Extensions.Reactive;

namespace TeldeLia.Tests;

/// <summary>
/// The file services from App's container, on a temporary project folder.
/// </summary>
[Collection("AppDataFolder")]
public class FileServicesTests
{
	sealed class Project
	{
		public readonly string DataHome, Root;
		public ISettingsService Settings;
		public IndexService Index;
		public FileTreeService Tree;
		public SelectionService Selection;
		public SearchService Search;
		public IServiceProvider Services;

		public Project(string dataHome = null, string root = null)
		{
			DataHome = dataHome ?? Directory.CreateTempSubdirectory().FullName;
			Root = root ?? Directory.CreateTempSubdirectory().FullName;
			// Sample files are written only for a new root; passing an existing root reuses its
			// files, which is how the restart below sees the deletion.
			if (root == null)
			{
				Write("src/a.cs", "class Alpha { void Hello() {} }");
				Write("src/b.cs", "class Beta {}");
				Write("docs/readme.md", "Hello world");
				Write("notes.txt", "todo");
				// The build output contains "hello" too, but the tests expect bin to be left out
				// of both the tree and the search results.
				Write("bin/out.txt", "hello from build output");
			}
			// Set before TestApp.Services(), so settings and index data go to this project's data
			// folder; a restart passes the same DataHome.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
			var services = Services = TestApp.Services();
			Settings = services.GetRequiredService<ISettingsService>();
			Settings.SetSetting("LocalRootPath", Root);
			Index = services.GetRequiredService<IndexService>();
			// The index is opened before any Load, so the tree load has an index to fill.
			Index.InitializeLuceneDirectory(Root);
			Tree = services.GetRequiredService<FileTreeService>();
			Selection = services.GetRequiredService<SelectionService>();
			Search = services.GetRequiredService<SearchService>();
		}

		public string P(string relative) => Path.Combine(Root, relative);

		public void Write(string relative, string text)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(P(relative)));
			System.IO.File.WriteAllText(P(relative), text);
		}

		/// <summary>
		/// Loads the tree from Root with the current ticked files, and returns the single root item
		/// the event reported.
		/// </summary>
		public async Task<FileSystemItem> Load(bool isFirstLoad)
		{
			IEnumerable<FileSystemItem> shown = null;
			Tree.DirectoryStructureChanged += (_, s) => shown = s;
			await Tree.LoadFileTree(Root, new TestApp.InlineDispatcher(), Selection.GetSelectedFiles(), State<bool>.Value(this, () => false), isFirstLoad);
			return Assert.Single(shown);
		}

		/// <summary>
		/// The results are sorted so they can be compared as a list whatever order the search
		/// returns them in.
		/// </summary>
		public List<string> Found(string words) => Search.SearchInsideFiles(words).Order().ToList();
	}

	/// <summary>
	/// Flattens the tree recursively, replacing each folder with its files, so folders never appear
	/// in the result.
	/// </summary>
	static IEnumerable<FileSystemItem> Files(IEnumerable<FileSystemItem> items)
		=> items.SelectMany(i => i.IsDirectory ? Files(i.Children) : [i]);

	/// <summary>
	/// Polls for up to 10 seconds, for search results that may not be ready when Load returns.
	/// </summary>
	static void WaitFor(Func<bool> condition) => Assert.True(SpinWait.SpinUntil(condition, 10000));

	[Fact]
	public async Task Tree_opens_with_saved_expanded_folders_and_without_ignored_items()
	{
		var project = new Project();
		// ExpandedFolders holds a JSON array of full folder paths.
		project.Settings.SetSetting("ExpandedFolders", JsonSerializer.Serialize(new[] { project.P("src") }));

		var root = await project.Load(isFirstLoad: true);

		Assert.Equal(["docs", "notes.txt", "src"], root.Children.Select(c => c.Name).Order());
		Assert.True(root.Children.Single(c => c.Name == "src").IsExpanded);
		Assert.False(root.Children.Single(c => c.Name == "docs").IsExpanded);
		// The root counts as expanded alongside src.
		Assert.Equal([project.Root, project.P("src")], project.Tree.GetExpandedFolders());
		// Four files remain: a.cs, b.cs, readme.md and notes.txt; bin/out.txt is left out.
		Assert.Equal(4, project.Tree.GetAllFiles().Count);
	}

	[Fact]
	public async Task Filter_by_name_keeps_matching_files_under_their_folders()
	{
		var project = new Project();
		await project.Load(isFirstLoad: true);

		// The false flag makes this a file-name match, so "*.cs" keeps src with its two files and
		// drops docs and notes.txt.
		var result = await project.Search.FilterFileSystemItemsAsync(project.Tree.GetDirectoryStructure(), "*.cs", false, CancellationToken.None);

		var root = Assert.Single(result);
		Assert.Equal("src", Assert.Single(root.Children).Name);
		Assert.Equal(["a.cs", "b.cs"], Files(result).Select(f => f.Name).Order());
	}

	[Fact]
	public async Task Search_inside_files_follows_updates_and_rebuilds_without_duplicates()
	{
		var project = new Project();
		await project.Load(isFirstLoad: true);
		// "hello" is found in a.cs through Hello() and in readme.md through "Hello world",
		// regardless of case; the bin file does not count.
		WaitFor(() => project.Found("hello").Count == 2);
		Assert.Equal([project.P("docs/readme.md"), project.P("src/a.cs")], project.Found("hello"));

		project.Write("src/a.cs", "class Alpha { void Goodbye() {} }");
		Assert.True(await project.Index.UpdateFileIndex(project.P("src/a.cs")));
		Assert.Equal([project.P("docs/readme.md")], project.Found("hello"));
		// The true flag searches file contents, and the two words match the rewritten a.cs.
		var shown = await project.Search.FilterFileSystemItemsAsync(project.Tree.GetDirectoryStructure(), "void goodbye", true, CancellationToken.None);
		Assert.Equal(["a.cs"], Files(shown).Select(f => f.Name));

		project.Write("src/c.cs", "gamma");
		await project.Load(isFirstLoad: false);
		WaitFor(() => project.Found("gamma").Count == 1);
		using var reader = DirectoryReader.Open(project.Index.IndexDirectory);
		Assert.Equal(5, reader.NumDocs);
	}

	[Fact]
	public async Task Ticked_files_are_listed_saved_and_restored_without_a_deleted_one()
	{
		var project = new Project();
		var root = await project.Load(isFirstLoad: true);
		foreach (var item in Files(root.Children))
		{
			// The tree checkbox sets IsSelected, then MainModel.HandleFileCheckboxToggle runs.
			item.IsSelected = true;
			project.Selection.UpdateSelectedItems(item.FullPath, true);
		}
		project.Selection.SelectFile(project.P("notes.txt"), false);
		var listed = project.Selection.GetSelectedFiles().OrderBy(f => f.RelativePath).ToList();
		Assert.Equal([Path.Combine("docs", "readme.md"), Path.Combine("src", "a.cs"), Path.Combine("src", "b.cs")], listed.Select(f => f.RelativePath));
		// readme.md holds "Hello world", 11 ASCII characters, so its size is 11 bytes.
		Assert.Equal(11, listed[0].Size);
		Assert.False(project.Tree.FindFileSystemItem(project.P("notes.txt")).IsSelected);

		// Saved on close, then a restart with src/b.cs deleted meanwhile restores through MainModel.
		MainModel.SaveSelectedFiles(project.Settings, project.Selection);
		System.IO.File.Delete(project.P("src/b.cs"));
		var restarted = new Project(project.DataHome, project.Root);
		await restarted.Load(isFirstLoad: true);
		var model = restarted.Services.GetRequiredService<MainModel>();
		// RestoreSelectedFiles is not public, so it is called through reflection and its returned
		// Task is awaited.
		await (Task)typeof(MainModel).GetMethod("RestoreSelectedFiles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(model, null);

		// Restoring also rewrites the saved list without the deleted file.
		Assert.DoesNotContain("b.cs", restarted.Settings.GetSetting<string>("SelectedFiles"));
		Assert.Equal([project.P("docs/readme.md"), project.P("src/a.cs")], restarted.Selection.GetSelectedFiles().Select(f => f.FullPath).Order());
		Assert.True(restarted.Tree.FindFileSystemItem(project.P("src/a.cs")).IsSelected);
		restarted.Selection.ClearSelectedFiles();
		Assert.Empty(restarted.Selection.GetSelectedFiles());
		// Clearing the selection also unticks the matching tree item.
		Assert.False(restarted.Tree.FindFileSystemItem(project.P("src/a.cs")).IsSelected);
	}

	[Fact]
	public void Ignore_patterns_match_folders_globs_and_re_includes()
	{
		// Of the seven lines, the comment and the blank line give no pattern. Four patterns
		// remain, so one of the other five lines is not kept; the lone "[" is the only one that is
		// not a complete pattern.
		var patterns = Helper.ParseIgnoreStrings("# comment\n\nbin/\n*.pyc\n!keep.pyc\n[\nsecret?.txt");

		Assert.Equal(4, patterns.Count);
		Assert.True(Helper.IsIgnored("/p/bin", patterns));
		// A Windows path counts as well: bin matches as a folder anywhere in the path.
		Assert.True(Helper.IsIgnored(@"C:\p\bin\Debug\x.dll", patterns));
		Assert.True(Helper.IsIgnored("/p/src/m.PYC", patterns));
		Assert.False(Helper.IsIgnored("/p/src/keep.pyc", patterns));
		Assert.True(Helper.IsIgnored("/p/secret1.txt", patterns));
		// bin/ matches only a folder named exactly bin, not one named binary.
		Assert.False(Helper.IsIgnored("/p/binary/x.cs", patterns));
	}
}
