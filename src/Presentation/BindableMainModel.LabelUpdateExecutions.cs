/*
 * Wraps four update methods of a dynamically typed model as command executions. Each execution
 * takes an untyped parameter and a cancellation token, then awaits the matching model call; the
 * tuple's order decides which delegate belongs to which update.
 */
namespace TeldeLia.Presentation;

public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// Creates the executions of the commands that forward their parameter to the given model.
    /// </summary>
    /// <param name="model">The model the commands are forwarded to.</param>
    private static (
        global::System.Func<global::System.Object?, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> UpdateElapsedTime,
        global::System.Func<global::System.Object?, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> UpdateSelectedTokens,
        global::System.Func<global::System.Object?, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> UpdateMessage,
        global::System.Func<global::System.Object?, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> UpdateFileName) CreateCommandExecutions(dynamic model)
    {
        // Because model is dynamic, each method and its awaitable result are resolved at runtime.
        // Each parameter is cast to a nullable type, so null passes through as null, while a value
        // of another type throws InvalidCastException. The selected-tokens execution ignores its
        // parameter, and none of the executions passes the token on.
        return (
            async (reactive_commandParameter, ct) => await model.UpdateElapsedTime((global::System.TimeSpan?)reactive_commandParameter),
            async (reactive_commandParameter, ct) => await model.UpdateSelectedTokens(),
            async (reactive_commandParameter, ct) => await model.UpdateMessage((global::System.String?)reactive_commandParameter),
            async (reactive_commandParameter, ct) => await model.UpdateFileName((global::System.String?)reactive_commandParameter));
    }
}
