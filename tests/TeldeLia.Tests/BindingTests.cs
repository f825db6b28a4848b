/*
 * Checks the window's binding rules: MainModel hands out one state object per property,
 * BindableMainModel passes changes in both directions, and a command's CanExecute accepts only a
 * FileItem.
 */
using System.Windows.Input;
using TeldeLia.Models;
using TeldeLia.Presentation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Tests;

/// <summary>
/// The rules the window relies on, through MainModel and the BindableMainModel the App builds over it.
/// </summary>
[Collection("AppDataFolder")]
public class BindingTests
{
	[Fact]
	public async Task MainModel_states_are_kept_per_model_and_bound_both_ways()
	{
		var model = MainModelTests.Start(Directory.CreateTempSubdirectory().FullName);
		// State.Value caches states per owner under "member:line". Both reads of StatusLabel run
		// the same property getter, so they produce the same key, and GetOrAdd returns the first
		// state.
		Assert.Same(model.StatusLabel, model.StatusLabel);

		var bindable = new BindableMainModel(model);
		var changes = new List<string>();
		bindable.PropertyChanged += (_, e) => changes.Add(e.PropertyName!);

		// A change made through the model must show up as PropertyChanged on the bindable with the
		// new value; the assignment below checks the opposite direction.
		await model.StatusLabel.SetAsync("Saved");
		Assert.Contains("StatusLabel", changes);
		Assert.Equal("Saved", bindable.StatusLabel);

		bindable.IsDirty = true;
		Assert.True(await model.IsDirty);
	}

	[Fact]
	public void A_command_runs_only_for_a_parameter_its_CanExecute_accepts()
	{
		var model = MainModelTests.Start(Directory.CreateTempSubdirectory().FullName);
		// The command is used through ICommand, the interface a XAML binding calls.
		ICommand remove = new BindableMainModel(model).RemoveSelectedFile;

		Assert.False(remove.CanExecute(null));
		Assert.False(remove.CanExecute("a.py"));
		// Null and a plain path string are both rejected; only a FileItem makes the command
		// runnable.
		Assert.True(remove.CanExecute(new FileItem("a.py", "/tmp/a.py", "a.py", 1)));
	}
}
