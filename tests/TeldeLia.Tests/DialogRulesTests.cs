/*
 * Runs the settings and restore dialog models as the Navigator builds them: ActivatorUtilities
 * supplies ResultNavigator for the INavigator parameter and the App's services for every other
 * parameter. Save hands its result to NavigateBackWithResultAsync, which only stores it. Any other
 * navigator call throws NotSupportedException, which fails the test.
 */
using Microsoft.Extensions.DependencyInjection;
using TeldeLia.Models;
using TeldeLia.Presentation;
using TeldeLia.Services.Interfaces;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Tests;

/// <summary>
/// The dialogs' models as the Navigator makes them (from the App's services), with a navigator
/// that records what the dialog hands back instead of closing a window.
/// </summary>
[Collection("AppDataFolder")]
public class DialogRulesTests
{
	sealed class ResultNavigator : INavigator
	{
		/// <summary>
		/// Typed as object so that it can hold either a UserSettings or a Snapshot, depending on
		/// which dialog saved.
		/// </summary>
		public object Result;
		public Task<T> ShowMessageDialogAsync<T>(object sender, string content = null, string title = null, int? defaultButtonIndex = null, int? cancelButtonIndex = null, DialogAction[] buttons = null, CancellationToken cancellation = default) => throw new NotSupportedException();
		public Task ShowMessageDialogAsync(object sender, string content = null, string title = null, int? defaultButtonIndex = null, int? cancelButtonIndex = null, DialogAction[] buttons = null, CancellationToken cancellation = default) => throw new NotSupportedException();
		public Task<NavigationResultResponse<T>> NavigateViewModelForResultAsync<TViewModel, T>(object sender, string qualifier = "", CancellationToken cancellation = default) => throw new NotSupportedException();
		public Task NavigateBackWithResultAsync<T>(object sender, T data = default) { Result = data; return Task.CompletedTask; }
	}

	static (IServiceProvider, ResultNavigator) Start()
	{
		// The data folder is switched before the container is built, so the restore test's History
		// folder starts out empty.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
		return (TestApp.Services(), new ResultNavigator());
	}

	[Fact]
	public async Task Settings_dialog_returns_its_edits_and_the_saved_values_are_clamped()
	{
		var (services, navigator) = Start();
		// TextFileExtensions lives on a shared instance that Save changes, so the old list is kept
		// here and put back in finally for the other tests.
		var extensions = SettingsFixed.Instance.TextFileExtensions;
		try
		{
			var model = ActivatorUtilities.CreateInstance<UserSettingsDialogModel>(services, navigator);
			await model.InitializeTextFileExtensions();
			(await model.CurrentUserSettings).MaxNumberOfLLMCalls = 250;
			await model.RootPath.SetAsync("/tmp/project/");
			// The list mixes commas, spaces, a newline, a leading dot and upper case; the result
			// is expected to be .cs, .md and .py. The comparison lowercases, so the stored case is
			// not checked.
			model.TextFileExtensionsString = "cs, .PY\nmd";
			await model.Save();

			var saved = Assert.IsType<UserSettings>(navigator.Result);
			// The trailing slash is already gone in the returned settings, before SetUserSettings
			// runs.
			Assert.Equal("/tmp/project", saved.LocalRootPath);
			Assert.Equal(new[] { ".cs", ".md", ".py" }, SettingsFixed.Instance.TextFileExtensions.Order(StringComparer.OrdinalIgnoreCase).Select(e => e.ToLowerInvariant()));
			var settings = services.GetRequiredService<ISettingsService>();
			settings.SetUserSettings(saved);
			Assert.Equal(100, settings.GetSetting<int>("MaxNumberOfLLMCalls"));
			Assert.Equal("/tmp/project", settings.GetSetting<string>("LocalRootPath"));
		}
		finally
		{
			SettingsFixed.Instance.TextFileExtensions = extensions;
		}
	}

	[Fact]
	public async Task Restore_dialog_lists_history_snapshots_newest_first_and_returns_the_chosen_one()
	{
		var (services, navigator) = Start();
		var model = ActivatorUtilities.CreateInstance<RestoreVersionDialogModel>(services, navigator);
		await model.LoadSnapshots();
		Assert.Empty(await model.Snapshots);

		var history = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME")!, "TeldeLia", "History");
		Directory.CreateDirectory(Path.Combine(history, "first"));
		// The pause gives "second" a later timestamp than "first", so the newest-first order
		// checked below is well defined.
		Thread.Sleep(50);
		Directory.CreateDirectory(Path.Combine(history, "second"));
		// Only "second" gets a description.txt, so "first" is expected to show an empty
		// description.
		File.WriteAllText(Path.Combine(history, "second", "description.txt"), "before the refactor");
		await model.LoadSnapshots();
		var snapshots = await model.Snapshots;
		Assert.Equal(new[] { "second", "first" }, snapshots.Select(s => s.DisplayName));
		Assert.Equal(new[] { "before the refactor", "" }, snapshots.Select(s => s.Description));

		// Index 1 in the newest-first list is "first", whose folder path must come back as the
		// chosen Snapshot.
		await model.SelectedSnapshot.SetAsync(snapshots[1]);
		await model.Save();
		Assert.Equal(Path.Combine(history, "first"), Assert.IsType<Snapshot>(navigator.Result).Path);
	}
}
