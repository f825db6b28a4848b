/*
 * Forwards four UI command handlers of the bindable wrapper to the same-named methods on the
 * wrapped model, awaiting each so its completion and exceptions reach the caller.
 */
using System;
using System.Threading.Tasks;
using global::Uno.Extensions.Reactive;
using global::Uno.Extensions.Reactive.Bindings;
namespace TeldeLia.Presentation
{
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
	[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::TeldeLia.Presentation.MainModel))]
	public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
			public async global::System.Threading.Tasks.ValueTask CheckTokenCount(object? reactive_commandParameter)
			{
				// The command parameter must be a boxed long: unboxing null throws, and so does a
				// boxed int or other numeric type.
				await model.CheckTokenCount((long)reactive_commandParameter);
			}

			public async global::System.Threading.Tasks.ValueTask HandleCreateNewProject()
			{
				await model.HandleCreateNewProject();
			}

			public async global::System.Threading.Tasks.ValueTask HandleListFilteredFiles()
			{
				await model.HandleListFilteredFiles();
			}

			public async global::System.Threading.Tasks.ValueTask HandleListFiles()
			{
				await model.HandleListFiles();
			}
	}
}
