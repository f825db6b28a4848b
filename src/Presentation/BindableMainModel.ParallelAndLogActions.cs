using System;
using System.Threading.Tasks;
using Uno.Extensions.Reactive.Bindings;

namespace TeldeLia.Presentation;

[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[Uno.Extensions.Reactive.Bindings.Bindable(typeof(MainModel))]
public partial class BindableMainModel : BindableViewModelBase
{
	private sealed class ModelActions
	{
		public dynamic model;

		internal async ValueTask ParallelAsync()
		{
			await model.OnParallel();
		}

		internal async ValueTask LogRequestAsync()
		{
			await model.OnLogRequest();
		}

		internal async ValueTask LogOutputAsync()
		{
			await model.OnLogOutput();
		}

		internal async ValueTask LogStatsAsync()
		{
			await model.OnLogStats();
		}
	}
}
