/*
 * Wraps four awaited calls on a late-bound model as delegates, two of which cast their command
 * parameter to bool.
 */
namespace TeldeLia.Presentation;

public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Model members resolve at run time through dynamic, so a missing method fails only when its
	/// delegate runs.
	/// </summary>
	private static (
		global::System.Func<global::System.Threading.Tasks.ValueTask> ConfirmCloseTips,
		global::System.Func<object, global::System.Threading.Tasks.ValueTask> EnableSendButton,
		global::System.Func<global::System.Threading.Tasks.ValueTask> HandleLicenseCommand,
		global::System.Func<object, global::System.Threading.Tasks.ValueTask> EnableBackButton) CreateModelActions(dynamic model)
	{
		return (
			async () => {
				await model.ConfirmCloseTips();
			},
			async (object reactive_commandParameter) => {
				await model.EnableSendButton((bool)reactive_commandParameter);
			},
			async () => {
				await model.HandleLicenseCommand();
			},
			async (object reactive_commandParameter) => {
				// A null or non-bool parameter throws at the cast, as it does in the send-button
				// delegate.
				await model.EnableBackButton((bool)reactive_commandParameter);
			});
	}
}
