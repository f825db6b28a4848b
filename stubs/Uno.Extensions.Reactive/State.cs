// Replacement for Uno.Extensions.Reactive's states (MVUX, not served here): IState<T>, State<T>.Value,
// SetAsync/UpdateAsync (instance and static forms), awaiting a state, and [ReactiveBindable].
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Uno.Extensions.Reactive;

public interface IState<T>
{
	T Current { get; }

	event Action Changed;

	void Update(Func<T, T> updater);
}

public sealed class State<T> : IState<T>
{
	// Models declare their states as `=>` properties, so each (owner, property) keeps one state.
	private static readonly ConditionalWeakTable<object, ConcurrentDictionary<string, State<T>>> _states = new();
	private readonly object _gate = new();
	private T _value;

	private State(T value) => _value = value;

	public static IState<T> Value(object owner, Func<T> valueProvider, [CallerMemberName] string property = "", [CallerLineNumber] int line = 0)
		=> _states.GetOrCreateValue(owner).GetOrAdd($"{property}:{line}", _ => new State<T>(valueProvider()));

	public T Current
	{
		get { lock (_gate) return _value; }
	}

	public event Action Changed;

	public void Update(Func<T, T> updater)
	{
		lock (_gate)
			_value = updater(_value);
		Changed?.Invoke();
	}
}

public static class State
{
	/// <summary>
	/// The token is ignored and the update is done before this returns, unlike Uno, where SetAsync
	/// and UpdateAsync run asynchronously and honour the cancellation token.
	/// </summary>
	public static ValueTask SetAsync<T>(this IState<T> state, T value, CancellationToken ct = default)
	{
		state.Update(_ => value);
		return default;
	}

	public static ValueTask UpdateAsync<T>(this IState<T> state, Func<T, T> updater, CancellationToken ct = default)
	{
		state.Update(updater);
		return default;
	}

	public static ValueTaskAwaiter<T> GetAwaiter<T>(this IState<T> state) => new ValueTask<T>(state.Current).GetAwaiter();
}

[AttributeUsage(AttributeTargets.Class)]
public sealed class ReactiveBindableAttribute : Attribute
{
	public ReactiveBindableAttribute(bool generate = true) { }

	public ReactiveBindableAttribute(Type modelType) { }
}
