/*
 * Exposes four command methods for binding, each awaiting the same-named parameterless method on
 * model.
 */
namespace TeldeLia.Presentation;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(MainModel))]
public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	public async global::System.Threading.Tasks.ValueTask OnReportIssue(global::System.Threading.CancellationToken ct)
	{
		// The dynamic cast resolves the call at run time, so a missing or mismatched method on
		// model throws only when the command runs.
		await ((dynamic)model).OnReportIssue();
	}

	/// <summary>
	/// ct is not passed on, so cancelling it does not stop the awaited call.
	/// </summary>
	public async global::System.Threading.Tasks.ValueTask InstallDependenciesCommand(global::System.Threading.CancellationToken ct)
	{
		await ((dynamic)model).InstallDependenciesCommand();
	}

	public async global::System.Threading.Tasks.ValueTask OnCheckForUpdates(global::System.Threading.CancellationToken ct)
	{
		await ((dynamic)model).OnCheckForUpdates();
	}

	public async global::System.Threading.Tasks.ValueTask OnLicenseCommand(global::System.Threading.CancellationToken ct)
	{
		await ((dynamic)model).OnLicenseCommand();
	}
}
