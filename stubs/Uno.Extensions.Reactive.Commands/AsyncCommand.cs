// Replacement for Uno.Extensions.Reactive.Commands (MVUX, not served here): AsyncCommand and CommandConfig.
using Uno.Extensions.Reactive.Core;

namespace Uno.Extensions.Reactive.Commands;

public sealed class CommandConfig
{
	public Func<object, bool> CanExecute { get; init; }

	public Func<object, CancellationToken, ValueTask> Execute { get; init; }
}

public sealed class AsyncCommand : IAsyncCommand
{
	private readonly CommandConfig[] _configs;
	private readonly Action<Exception> _errorHandler;

	public AsyncCommand(string name, CommandConfig[] configs, Action<Exception> errorHandler, SourceContext context)
	{
		_configs = configs;
		_errorHandler = errorHandler;
	}

	// CanExecute depends on the parameter only; a button asks again when its parameter changes.
	public event EventHandler CanExecuteChanged { add { } remove { } }

	public bool CanExecute(object parameter) => _configs.Any(c => Allows(c, parameter));

	public async void Execute(object parameter)
	{
		foreach (var config in _configs.Where(c => Allows(c, parameter)))
		{
			try
			{
				await config.Execute(parameter, CancellationToken.None);
			}
			catch (Exception e)
			{
				_errorHandler(e);
			}
		}
	}

	private static bool Allows(CommandConfig config, object parameter) => config.CanExecute?.Invoke(parameter) ?? true;
}
