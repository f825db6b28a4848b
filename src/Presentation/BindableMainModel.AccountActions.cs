using TeldeLia.Presentation;

namespace TeldeLia.Presentation;

/// <summary>
/// A bindable wrapper around MainModel.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::TeldeLia.Presentation.MainModel))]
public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Creates the actions that run OnLogin, OnLogout, OnRefresh and HandleSupportSnapshot on the model.
	/// </summary>
	private static (
		global::System.Func<global::System.Threading.Tasks.ValueTask> onLogin,
		global::System.Func<global::System.Threading.Tasks.ValueTask> onLogout,
		global::System.Func<global::System.Threading.Tasks.ValueTask> onRefresh,
		global::System.Func<global::System.Threading.Tasks.ValueTask> handleSupportSnapshot) CreateModelActions(dynamic model)
	{
		// model is dynamic, so each member is bound at run time on first call; a missing method or
		// one whose result is not awaitable throws then, not at build time. Each lambda awaits
		// rather than returns the call so the result fits ValueTask.
		return (
			async () => await model.OnLogin(),
			async () => await model.OnLogout(),
			async () => await model.OnRefresh(),
			async () => await model.HandleSupportSnapshot());
	}
}
