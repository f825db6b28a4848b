/*
 * Command handlers that unpack each untyped command parameter and forward it to the matching
 * method on the wrapped model, awaiting that method's result.
 */
namespace TeldeLia.Presentation;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::TeldeLia.Presentation.MainModel))]
public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        private async global::System.Threading.Tasks.ValueTask HandleIgnoreItem(object? reactive_commandParameter)
        {
            // A parameter of another type throws InvalidCastException here, while a null one
            // passes through as null, because the ! only suppresses nullable warnings.
            var item = (global::TeldeLia.Models.FileSystemItem)reactive_commandParameter!;
            // The dynamic call binds at run time against the model's actual type, so a missing or
            // mismatched method fails only when the command executes.
            await ((dynamic)this.model).HandleIgnoreItem(item);
        }

        private async global::System.Threading.Tasks.ValueTask ShowFileInEditor(object? reactive_commandParameter)
        {
            var item = (global::TeldeLia.Models.FileSystemItem)reactive_commandParameter!;
            await ((dynamic)this.model).ShowFileInEditor(item);
        }

        private async global::System.Threading.Tasks.ValueTask SetWorkspaceFileText(object? reactive_commandParameter)
        {
            var text = (string)reactive_commandParameter!;
            await ((dynamic)this.model).SetWorkspaceFileText(text);
        }

        private async global::System.Threading.Tasks.ValueTask HandleChatResponsesState()
        {
            await ((dynamic)this.model).HandleChatResponsesState();
        }
}
