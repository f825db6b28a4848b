/*
 * Wraps four command methods of a model object in parameterless async delegates, grouped in a
 * named tuple, so callers can invoke Send, Symbols, Back and Next without a compile-time reference
 * to the model's type.
 */
#pragma warning disable

using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Uno.Extensions;
using Uno.Extensions.Equality;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Logging;

namespace TeldeLia.Presentation
{
    /// <summary>A view model with bindable properties.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
    [global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::TeldeLia.Presentation.MainModel))]
    public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        /// <summary>
        /// Because model is dynamic, each method name is bound when its delegate runs, not when the
        /// tuple is built, so a missing member throws only at that call.
        /// </summary>
        private static (
            global::System.Func<global::System.Threading.Tasks.ValueTask> Send,
            global::System.Func<global::System.Threading.Tasks.ValueTask> Symbols,
            global::System.Func<global::System.Threading.Tasks.ValueTask> Back,
            global::System.Func<global::System.Threading.Tasks.ValueTask> Next) CreateModelActions(dynamic model)
        {
            // Each lambda awaits the dynamic result, so the model method must return something
            // awaitable; any result value is dropped.
            return (
                async () => await model.OnSend(),
                async () => await model.OnSymbols(),
                async () => await model.OnBack(),
                async () => await model.OnNext());
        }
    }
}
