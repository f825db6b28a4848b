// Replacement for Uno.Extensions.Reactive.Bindings (MVUX, not served here): the two-way bindables that
// wrap a model's states for XAML. A state change raises PropertyChanged on the UI thread (the thread
// that built the bindable); a write through a bindable goes into the state.
using System.ComponentModel;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;

namespace Uno.Extensions.Reactive.Bindings;

public sealed record BindablePropertyInfo<T>(string Name, Func<T> Get, Action<T> Set, Action<Action> Subscribe, Action<string> Raise);

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class BindableAttribute : Attribute
{
	public BindableAttribute(Type modelType) { }
}

public abstract class BindableViewModelBase : INotifyPropertyChanged, IDisposable
{
	private readonly DispatcherQueue _queue = UIThread.Queue;
	private readonly List<object> _disposables = new();

	public event PropertyChangedEventHandler PropertyChanged;

	protected void RegisterDisposable(object disposable) => _disposables.Add(disposable);

	protected void RaisePropertyChanged(string propertyName)
		=> UIThread.Run(_queue, () => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));

	protected BindablePropertyInfo<T> Property<T>(string propertyName, IState<T> state)
		=> new(propertyName, () => state.Current, value => state.Update(_ => value), handler => state.Changed += handler, RaisePropertyChanged);

	void IDisposable.Dispose()
	{
		foreach (var disposable in _disposables)
			(disposable as IDisposable)?.Dispose();
	}
}

public class Bindable<T> : INotifyPropertyChanged
{
	private readonly BindablePropertyInfo<T> _property;
	private readonly DispatcherQueue _queue = UIThread.Queue;
	private Action _changed;

	public event PropertyChangedEventHandler PropertyChanged;

	public Bindable(BindablePropertyInfo<T> property) : this(property, true)
	{
	}

	protected Bindable(BindablePropertyInfo<T> property, bool bindToUI)
	{
		_property = property;
		property.Subscribe(() =>
		{
			property.Raise(property.Name);
			_changed?.Invoke();
		});
	}

	public T GetValue() => _property.Get();

	public void SetValue(T value) => _property.Set(value);

	// Awaiting a bindable gives its current value (as awaiting its state does).
	public System.Runtime.CompilerServices.ValueTaskAwaiter<T> GetAwaiter() => new ValueTask<T>(GetValue()).GetAwaiter();

	// A member of the value: reads it from the current value, and a write replaces the value with `set`'s result.
	protected BindablePropertyInfo<TProp> Property<TProp>(string propertyName, Func<T, TProp> get, Func<T, TProp, T> set)
		=> new(propertyName, () => get(GetValue()), value => SetValue(set(GetValue(), value)), handler => _changed += handler,
			name => UIThread.Run(_queue, () => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name))));
}

internal static class UIThread
{
	// Without an application (tests) Uno has no dispatcher to ask.
	internal static DispatcherQueue Queue => Application.Current is null ? null : DispatcherQueue.GetForCurrentThread();

	// Without a UI thread (no queue) the event is raised where the change happened.
	internal static void Run(DispatcherQueue queue, Action action)
	{
		if (queue is null || queue.HasThreadAccess)
			action();
		else
			queue.TryEnqueue(() => action());
	}
}
