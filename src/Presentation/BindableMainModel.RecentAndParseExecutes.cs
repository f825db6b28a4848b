using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive.Bindings;
using TeldeLia.Presentation;

namespace TeldeLia.Presentation
{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("ViewModelGenTool_2", "2")]
		[Bindable(typeof(MainModel))]
		public partial class BindableMainModel : BindableViewModelBase
		{
				private static Func<object, CancellationToken, ValueTask> CreateOnRecentExecute(dynamic model)
				{
						return async (reactive_commandParameter, ct) => await model.OnRecent();
				}
				
				private static Func<object, CancellationToken, ValueTask> CreateParseClassesFromFilesExecute(dynamic model)
				{
						return async (reactive_commandParameter, ct) => await model.ParseClassesFromFiles((IEnumerable<string>)reactive_commandParameter);
				}
				
				private static Func<object, CancellationToken, ValueTask> CreateParseFunctionsFromFilesExecute(dynamic model)
				{
						return async (reactive_commandParameter, ct) => await model.ParseFunctionsFromFiles((IEnumerable<string>)reactive_commandParameter);
				}
		}
}
