/*
 * Passes login, file-selection and clear-selection commands on to a model object, awaiting each
 * call, with the target methods found only at run time.
 */
namespace TeldeLia.Presentation
{
	public partial class BindableMainModel : Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		private sealed class ModelCommands
		{
			/// <summary>
			/// Must be set before any command runs, since each call is looked up on this object at
			/// run time.
			/// </summary>
			public dynamic model;

			public async System.Threading.Tasks.ValueTask HandleLogin()
			{
				await model.HandleLogin();
			}

			public async System.Threading.Tasks.ValueTask UpdateSelectedFiles()
			{
				await model.UpdateSelectedFiles();
			}

			public async System.Threading.Tasks.ValueTask HandleClearSelections()
			{
				await model.HandleClearSelections();
			}
		}
	}
}
