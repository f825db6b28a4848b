// Replacement for Uno.Extensions.Reactive's IAsyncCommand and Command (MVUX, not served here).
using System.Windows.Input;
using Uno.Extensions.Reactive.Commands;

namespace Uno.Extensions.Reactive;

public interface IAsyncCommand : ICommand
{
}

public static class Command
{
	public static readonly Action<Exception> DefaultErrorHandler = e => Console.Error.WriteLine(e);

	public static IAsyncCommand Async(Func<CancellationToken, ValueTask> execute)
		=> new AsyncCommand(nameof(Async), [new CommandConfig { Execute = (_, ct) => execute(ct) }], DefaultErrorHandler, null);

	// Enabled only for a parameter of type T.
	public static IAsyncCommand Async<T>(Func<T, CancellationToken, ValueTask> execute)
		=> new AsyncCommand(nameof(Async), [new CommandConfig { CanExecute = p => p is T, Execute = (p, ct) => execute((T)p, ct) }], DefaultErrorHandler, null);
}
