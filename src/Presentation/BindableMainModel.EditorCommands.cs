using Uno;
using System;
using System.ComponentModel;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;

namespace TeldeLia.Presentation;

[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(TeldeLia.Presentation.MainModel))]
public partial class BindableMainModel : Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    private async global::System.Threading.Tasks.ValueTask GetWorkspaceText(object? reactive_commandParameter = null)
        => await model.GetWorkspaceText();
    
    private async global::System.Threading.Tasks.ValueTask SetEditorTheme(object? reactive_commandParameter = null)
        => await model.SetEditorTheme((string)reactive_commandParameter);
    
    private async global::System.Threading.Tasks.ValueTask SetRequestEditorTheme(object? reactive_commandParameter = null)
        => await model.SetRequestEditorTheme((string)reactive_commandParameter);
    
    private async global::System.Threading.Tasks.ValueTask SetTabSpaces(object? reactive_commandParameter = null)
        => await model.SetTabSpaces((int)reactive_commandParameter);
}
