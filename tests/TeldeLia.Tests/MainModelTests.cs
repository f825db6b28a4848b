/*
 * Tests MainModel's own rules as built from TestApp's container, each Start giving it a fresh data
 * folder and a temporary project as LocalRootPath. Start keeps that container in _services, so a
 * test can reach the same singleton services the model uses (DiffService, FileTreeService,
 * SelectionService, SearchService) and set up or inspect their state. AnsweringNavigator stands in
 * for every dialog and picker: it records titles and returns fixed answers. Private model steps
 * are reached by reflection through Call, which only fits methods that return a Task.
 */
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using TeldeLia.Models;
using TeldeLia.Presentation;
using TeldeLia.Services;
using TeldeLia.Services.Interfaces;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Tests;

/// <summary>
/// The rules MainModel adds on top of the services, with MainModel from App's container on a
/// temporary app-data folder and a navigator that answers every dialog with one label.
/// </summary>
[Collection("AppDataFolder")]
public class MainModelTests
{
	/// <summary>
	/// Every message dialog resolves at once to the constructor's label, so the model sees the
	/// button it would have got from a user; a TResult other than string would make the cast throw
	/// InvalidCastException.
	/// </summary>
	internal sealed class AnsweringNavigator(string answer) : INavigator
	{
		/// <summary>
		/// Titles keeps the dialog titles in call order, so a test can check both that no dialog
		/// appeared and which ones did.
		/// </summary>
		public readonly List<string> Titles = [];
		/// <summary>
		/// Set this before the model opens a picker; its runtime type must match the TResult the
		/// model asks for, or the cast in NavigateViewModelForResultAsync throws.
		/// </summary>
		public object Chosen; // what a view-model dialog hands back
		public Task<TResult> ShowMessageDialogAsync<TResult>(object sender, string content = null, string title = null, int? defaultButtonIndex = null, int? cancelButtonIndex = null, DialogAction[] buttons = null, CancellationToken cancellation = default)
		{
			Titles.Add(title);
			// The cast goes through object because a string cannot be cast straight to an open
			// generic TResult.
			return Task.FromResult((TResult)(object)answer);
		}
		/// <summary>
		/// The non-generic overload forwards only content and title, so its calls are recorded in
		/// Titles as well.
		/// </summary>
		public Task ShowMessageDialogAsync(object sender, string content = null, string title = null, int? defaultButtonIndex = null, int? cancelButtonIndex = null, DialogAction[] buttons = null, CancellationToken cancellation = default) => ShowMessageDialogAsync<string>(sender, content, title);
		/// <summary>
		/// The result is always Some(Chosen), so the model never sees a cancelled picker from this
		/// navigator.
		/// </summary>
		public Task<NavigationResultResponse<TResult>> NavigateViewModelForResultAsync<TViewModel, TResult>(object sender, string qualifier = "", CancellationToken cancellation = default)
			=> Task.FromResult(new NavigationResultResponse<TResult>(Task.FromResult(Option<TResult>.Some((TResult)Chosen))));
		public Task NavigateBackWithResultAsync<TResult>(object sender, TResult data = default) => Task.CompletedTask;
	}

	/// <summary>
	/// Static and overwritten by every Start, so it always belongs to the most recent model;
	/// RunTests reads it too, which is why both classes share the AppDataFolder collection and
	/// never run at the same time.
	/// </summary>
	internal static IServiceProvider _services;

	/// <summary>
	/// Order matters: the data folder is moved before the container is built, and LocalRootPath is
	/// stored before MainModel is resolved, so the model is constructed already looking at
	/// projectRoot. Without a navigator every dialog is answered "Ok".
	/// </summary>
	internal static MainModel Start(string projectRoot, AnsweringNavigator navigator = null)
	{
		// A new temporary folder per call keeps settings, history snapshots and logs from one
		// Start out of the next.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
		var services = _services = TestApp.Services(s => s.AddSingleton<INavigator>(navigator ?? new AnsweringNavigator("Ok")));
		services.GetRequiredService<ISettingsService>().SetSetting("LocalRootPath", projectRoot);
		return services.GetRequiredService<MainModel>();
	}

	[Fact]
	public void The_first_tip_depends_on_whether_the_project_has_files()
	{
		var empty = Directory.CreateTempSubdirectory().FullName;
		// An empty project gets the create-an-app tip.
		Assert.Equal("Enter a task in Request box to create an app and click SEND.", Start(empty).NextStepTip);

		var project = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(project, "main.py"), "print('hi')");
		// One file in the root is enough for the model to give the tip about ticking files
		// instead.
		Assert.StartsWith("Enter a task in Request box. Then check the checkbox", Start(project).NextStepTip);
	}

	[Fact]
	public void Send_errors_are_told_by_exception_kind_then_message_then_mode()
	{
		var model = Start(Directory.CreateTempSubdirectory().FullName);

		// The exception kind wins over a message that names the API key.
		Assert.StartsWith("Network error", model.GetUserFriendlyErrorMessage(new HttpRequestException("bad api key"), "Normal"));
		// With no telling exception type, the message text decides: "401" maps to the
		// authentication wording.
		Assert.StartsWith("Authentication error", model.GetUserFriendlyErrorMessage(new Exception("401 Unauthorized"), "Normal"));
		Assert.StartsWith("Request timeout", model.GetUserFriendlyErrorMessage(new TaskCanceledException(), "Normal"));
		Assert.StartsWith("Response format error", model.GetUserFriendlyErrorMessage(new System.Text.Json.JsonException(), "Normal"));
		// The mode is only consulted after type and message rules fail: "Suggest" gives the
		// suggestions wording with the message inside it.
		Assert.Equal("Error while generating suggestions: boom. Please try again.", model.GetUserFriendlyErrorMessage(new Exception("boom"), "Suggest"));
		// Any other mode falls through to the generic unexpected-error text.
		Assert.StartsWith("An unexpected error occurred: boom.", model.GetUserFriendlyErrorMessage(new Exception("boom"), "Other"));
	}

	[Fact]
	public async Task The_close_guard_keeps_the_window_on_Cancel_and_lets_it_close_on_Discard()
	{
		var root = Directory.CreateTempSubdirectory().FullName;

		var cancel = new AnsweringNavigator("Cancel");
		var model = Start(root, cancel);
		Assert.False(await model.RetainUnsavedChanges()); // nothing unsaved: no question
		Assert.Empty(cancel.Titles);
		// Marking the model dirty is what makes the close guard ask.
		await model.IsDirty.SetAsync(true);
		// True means the window stays open; the Cancel answer is what produced it.
		Assert.True(await model.RetainUnsavedChanges());
		Assert.Equal(["Unsaved Changes"], cancel.Titles);
		// Cancel leaves the dirty flag set, so a later close asks again.
		Assert.True(await model.IsDirty);

		// A second Start on the same root builds a new container and model, unaffected by the
		// first one's dirty flag.
		var discard = Start(root, new AnsweringNavigator("Discard Changes"));
		await discard.IsDirty.SetAsync(true);
		Assert.False(await discard.RetainUnsavedChanges());
		// Discard both allows the close and clears the dirty flag.
		Assert.False(await discard.IsDirty);
	}
	/// <summary>
	/// Looks up a non-public instance method by name and casts its return value to Task; a misspelt
	/// name makes GetMethod return null and the Invoke call fail.
	/// </summary>
	internal static Task Call(MainModel model, string method, params object[] args)
		=> (Task)typeof(MainModel).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(model, args);

	/// <summary>
	/// The diff editors cannot load headless: SAVE writes the text NEXT gave the diff pane.
	/// </summary>
	[Fact]
	public async Task A_reply_change_walked_with_NEXT_is_saved_to_its_file_and_marked_Saved()
	{
		var root = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(root, "a.py"), "x = 1\ny = 2\n");
		var model = Start(root);
		var diff = _services.GetRequiredService<DiffService>();

		// One change lies inside the project and one points outside it through "..", so the
		// assertion below shows validation keeps only the first.
		await Call(model, "SetupAndValidateChanges", new List<CodeChange> {
			new("a.py", "y = 2", "y = 3", ""),
			new(Path.Combine("..", "outside.py"), "", "z = 1", "") });
		var change = Assert.Single(diff.LLMCodeChanges);
		diff.ResetDiffIndex(); // as FinalizeProcessing leaves it
		// NEXT from the reset index moves to the first change and loads it into the diff pane.
		await model.OnNext();
		Assert.Same(change, diff.GetCurrentChange());

		// SAVE writes the text that NEXT loaded: "x = 1\ny = 2\n" with "y = 2" replaced by "y = 3"
		// gives "x = 1\ny = 3\n".
		await model.OnSave();
		// Line endings are normalised so the comparison holds whichever endings the save wrote.
		Assert.Equal("x = 1\ny = 3\n", File.ReadAllText(Path.Combine(root, "a.py")).ReplaceLineEndings("\n"));
		Assert.Equal(CodeChangeStatus.Saved, change.Status);
	}

	[Fact]
	public async Task SAVE_FILE_leaves_the_file_of_a_change_shown_with_NEXT_unchanged()
	{
		var root = Directory.CreateTempSubdirectory().FullName;
		var path = Path.Combine(root, "a.py");
		File.WriteAllText(path, "y = 2\n");
		var model = Start(root);
		// Here the change names the file by its absolute path rather than relative to the root.
		await Call(model, "SetupAndValidateChanges", new List<CodeChange> { new(path, "y = 2", "y = 3", "") });
		_services.GetRequiredService<DiffService>().ResetDiffIndex();
		await model.OnNext();

		// While a reply change is shown, SAVE FILE refuses with FileSaveException instead of
		// writing the pane's text to disk.
		await Assert.ThrowsAsync<FileSaveException>(model.HandleSaveWorkspace);
		Assert.Equal("y = 2\n", File.ReadAllText(path));
	}

	[Fact]
	public async Task After_PREP_the_prepared_text_is_saved_to_no_file_and_an_edit_of_it_raises_no_prompt()
	{
		var root = Directory.CreateTempSubdirectory().FullName;
		var path = Path.Combine(root, "a.py");
		File.WriteAllText(path, "x = 1\n");
		var navigator = new AnsweringNavigator("Cancel");
		var model = Start(root, navigator);
		// The tree is loaded through an inline dispatcher so it is complete before the file is
		// selected in it.
		await _services.GetRequiredService<FileTreeService>().LoadFileTree(root, new TestApp.InlineDispatcher(), [], State<bool>.Value(this, () => false), true);
		_services.GetRequiredService<SelectionService>().SelectFile(path, true);
		var item = new FileSystemItem(null, "a.py", path, false, false);
		// The file is opened in the workspace editor, so PREP has a current file to replace.
		await Call(model, "ShowFileInWorkspaceEditor", item);

		// PREP puts the prepared text in the workspace, which is then no longer tied to a.py.
		await model.OnPrep();
		model.OnWorkspaceWebViewContentChanged(null, EventArgs.Empty); // the user types in the prepared text
		// With no file behind the workspace, SAVE writes nothing and reports the missing path
		// through the message bar.
		await model.OnSave();

		Assert.Equal("x = 1\n", File.ReadAllText(path));
		Assert.Equal("No file path available. Please select a file first.", await model.MessageBarMessage);
		// Unticking the file then asks nothing and changes the selection.
		await model.HandleFileCheckboxToggle(item, false);
		Assert.Empty(navigator.Titles);
		Assert.Empty(_services.GetRequiredService<SelectionService>().GetSelectedFiles());
	}

	[Fact]
	public async Task Ignore_all_on_a_file_without_an_extension_ignores_the_files_of_its_name()
	{
		var root = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(root, "Makefile"), "all:\n");
		File.WriteAllText(Path.Combine(root, "a.py"), "x = 1\n");
		var model = Start(root);

		// Makefile has no extension, so ignore-all goes by its file name and the tree keeps only
		// a.py.
		await model.HandleIgnoreAllItem(new FileSystemItem(null, "Makefile", Path.Combine(root, "Makefile"), false, false));

		Assert.Equal(["a.py"], _services.GetRequiredService<FileTreeService>().GetAllFiles().Select(f => f.Name));
	}

	[Fact]
	public async Task Installing_into_the_default_venv_runs_the_pip_of_the_project_venv()
	{
		var root = Directory.CreateTempSubdirectory().FullName;
		// The requirements file sits where the model writes detected Python packages.
		Directory.CreateDirectory(Path.Combine(root, ".teldelia"));
		File.WriteAllText(Path.Combine(root, ".teldelia", "requirements.txt"), "requests\n");
		var pip = Path.Combine(root, "venv", "bin", "pip");
		Directory.CreateDirectory(Path.GetDirectoryName(pip));
		// This fake pip appends its arguments to pip.txt in its working directory, so the
		// assertion also shows pip ran from the project root.
		File.WriteAllText(pip, "#!/bin/sh\necho \"$@\" >> pip.txt\n");
		// The script must be executable to be started; SetUnixFileMode works only on Unix-like
		// systems.
		File.SetUnixFileMode(pip, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
		var model = Start(root);
		// The venv setting is stored after Start, in the container the model already uses.
		_services.GetRequiredService<ISettingsService>().SetSetting("PythonUseVenv", true);

		await Call(model, "InstallPythonDependencies", root, true, "venv");

		// Expected calls, in order: install from the relative requirements path, then list.
		Assert.Equal(["install -r .teldelia/requirements.txt", "list"], File.ReadAllLines(Path.Combine(root, "pip.txt")));
	}

	[Fact]
	public async Task Restoring_a_snapshot_copies_its_files_back_over_the_project()
	{
		var root = Directory.CreateTempSubdirectory().FullName;
		Directory.CreateDirectory(Path.Combine(root, "src"));
		File.WriteAllText(Path.Combine(root, "src", "a.py"), "v2");
		File.WriteAllText(Path.Combine(root, "new.py"), "kept");
		var navigator = new AnsweringNavigator("Yes");
		var model = Start(root, navigator);
		// A snapshot as CreateSnapshot leaves it: the project's files under History/<name>, and its description.
		var snapshot = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME")!, "TeldeLia", "History", "first");
		Directory.CreateDirectory(Path.Combine(snapshot, "src"));
		File.WriteAllText(Path.Combine(snapshot, "src", "a.py"), "v1");
		File.WriteAllText(Path.Combine(snapshot, "description.txt"), "before");
		// The snapshot picker returns this object, so the restore works on this folder.
		navigator.Chosen = new Snapshot { Path = snapshot };

		await model.OnVersionRestore();

		// A single Warning dialog asked before restoring, and "Yes" let it go on.
		Assert.Equal(["Warning"], navigator.Titles);
		// The snapshot's copy of src/a.py replaces the current one.
		Assert.Equal("v1", File.ReadAllText(Path.Combine(root, "src", "a.py")));
		// Files missing from the snapshot are left in place, not deleted.
		Assert.Equal("kept", File.ReadAllText(Path.Combine(root, "new.py")));
		// The snapshot's description.txt is not copied into the project.
		Assert.False(File.Exists(Path.Combine(root, "description.txt")));
	}

	[Fact]
	public async Task Only_the_open_project_is_watched()
	{
		string a = Directory.CreateTempSubdirectory().FullName, b = Directory.CreateTempSubdirectory().FullName;
		var model = Start(a);
		var watch = typeof(MainModel).GetMethod("InitializeFileSystemWatcher", BindingFlags.NonPublic | BindingFlags.Instance);
		// Starts a watcher on project A, the current LocalRootPath.
		watch.Invoke(model, null);
		// B opens as InitializeProject opens it (its window title needs a window).
		_services.GetRequiredService<ISettingsService>().SetSetting("LocalRootPath", b);
		// B gets its own search index before any of its files change.
		_services.GetRequiredService<IndexService>().InitializeLuceneDirectory(b);
		await _services.GetRequiredService<FileTreeService>().LoadFileTree(b, new TestApp.InlineDispatcher(), [], State<bool>.Value(this, () => false), true);
		// Re-initialising after the switch must drop A's watcher and watch B.
		watch.Invoke(model, null);
		var search = _services.GetRequiredService<SearchService>();

		File.WriteAllText(Path.Combine(a, "old.py"), "zebra");
		Thread.Sleep(1000); // a watcher of A would index it in this time
		File.WriteAllText(Path.Combine(b, "new.py"), "zebra");
		List<string> found = []; // each watcher event re-indexes (delete, then add): keep the first hit
		// Polls the search for up to 10 seconds, because indexing runs on watcher events.
		Assert.True(SpinWait.SpinUntil(() => (found = search.SearchInsideFiles("zebra")).Any(), 10000));
		// Only B's file is found, so no watcher on A indexed old.py.
		Assert.Equal([Path.Combine(b, "new.py")], found);
		// The change event that follows the creation at once leaves its tree refresh in place.
		Assert.True(SpinWait.SpinUntil(() => _services.GetRequiredService<FileTreeService>().FindFileSystemItem(Path.Combine(b, "new.py")) != null, 10000));
	}

	[Fact]
	public async Task The_request_log_is_read_from_where_a_send_writes_it()
	{
		var model = Start(Directory.CreateTempSubdirectory().FullName);
		await model.OnLogRequest();
		// Before any send, the log file is missing and the message bar says so.
		Assert.Equal("Input history log file does not exist yet.", await model.MessageBarMessage);

		await model.MessageBarMessage.SetAsync(string.Empty);
		// Writes an entry to InputHistory.log the way a send does.
		await TeldeLia.Services.File.Utils.LogToFile("a.py\nadd tests\n=============", "InputHistory.log", true);
		await model.OnLogRequest();
		// The message bar stays empty, so the log was found where LogToFile put it.
		Assert.Equal(string.Empty, await model.MessageBarMessage);
	}
}
