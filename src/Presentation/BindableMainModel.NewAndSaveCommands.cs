/*
 * Exposes new, save and unsaved-change commands for binding by awaiting the matching methods of
 * the wrapped model, so command logic stays in that model.
 */
namespace TeldeLia.Presentation;

using System;
using Uno;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;

public partial class BindableMainModel : BindableViewModelBase
{
	public async global::System.Threading.Tasks.ValueTask HandleSaveWorkspace(global::System.String commandParameter)
	{
		await model.HandleSaveWorkspace();
	}

	public async global::System.Threading.Tasks.ValueTask reactive_New(global::System.Object reactive_commandParameter)
	{
		// A direct cast: a null parameter reaches HandleNew as null, while any non-string object
		// throws InvalidCastException before HandleNew runs.
		string commandParameter = (string)reactive_commandParameter;
		await model.HandleNew(commandParameter);
	}

	public async global::System.Threading.Tasks.ValueTask SaveWorkspace(global::System.String commandParameter)
	{
		await model.SaveWorkspace();
	}

	public async global::System.Threading.Tasks.ValueTask RetainUnsavedChanges(global::System.String commandParameter)
	{
		await model.RetainUnsavedChanges();
	}

}
