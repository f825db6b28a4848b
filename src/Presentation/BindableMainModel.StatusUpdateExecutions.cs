/*
 * Forwards a command parameter to the model's same-named method, casting the parameter to that
 * method's argument type and awaiting the result; dynamic binding finds the method at run time.
 */
using System;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;

namespace TeldeLia.Presentation;

#pragma warning disable

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[Bindable(typeof(global::TeldeLia.Presentation.MainModel))]
public partial class BindableMainModel : BindableViewModelBase
{

    /// <summary>
    /// A null parameter passes as a null string; a parameter of any other type throws
    /// InvalidCastException.
    /// </summary>
    private static async ValueTask ExecuteUpdateStatus(dynamic model, object reactive_commandParameter)
        => await model.UpdateStatus((string)reactive_commandParameter);

    /// <summary>
    /// Unboxing needs a boxed int exactly: null throws NullReferenceException, and a boxed long
    /// throws InvalidCastException.
    /// </summary>
    private static async ValueTask ExecuteUpdateStep(dynamic model, object reactive_commandParameter)
        => await model.UpdateStep((int)reactive_commandParameter);

    private static async ValueTask ExecuteUpdateStatusBar(dynamic model, object reactive_commandParameter)
        => await model.UpdateStatusBar((string)reactive_commandParameter);
}
