/*
 * Exposes four awaitable commands on the bindable wrapper, each forwarding to one handler on the
 * wrapped model and finishing when that handler's task finishes.
 */
using TeldeLia.Presentation;

namespace TeldeLia.Presentation
{
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
	[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(MainModel))]
	public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		public async global::System.Threading.Tasks.ValueTask Restart()
		{
			await this.model.OnRestart();
		}
		/// <summary>
		/// The exposed name differs from the handler it calls, so bindings must target Snapshot
		/// rather than OnSupportSnapshot.
		/// </summary>
		public async global::System.Threading.Tasks.ValueTask Snapshot()
		{
			await this.model.OnSupportSnapshot();
		}
		public async global::System.Threading.Tasks.ValueTask About()
		{
			await this.model.OnAbout();
		}
		public async global::System.Threading.Tasks.ValueTask ShowConfigFolder()
		{
			await this.model.OnShowConfigFolder();
		}
	}
}
