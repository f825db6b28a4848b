using Uno.Extensions.Reactive.Bindings;

namespace TeldeLia.Presentation;

/// <summary>
/// A bindable wrapper for the <see cref="Presentation.MainModel"/> view model.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(TeldeLia.Presentation.MainModel))]
public partial class BindableMainModel :
    global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{

    private sealed partial class ModelCommands
    {

        internal async global::System.Threading.Tasks.ValueTask ExecuteHandleLogout(object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        {
            await ((dynamic)model).HandleLogout();
        }

        internal async global::System.Threading.Tasks.ValueTask ExecuteGetTotalBytesInSelectedFiles(object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        {
            await ((dynamic)model).GetTotalBytesInSelectedFiles();
        }

        internal async global::System.Threading.Tasks.ValueTask ExecuteInitializeWorkspace(object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        {
            await ((dynamic)model).InitializeWorkspace();
        }
    }
}
