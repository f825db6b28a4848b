// Replacement for Uno.Extensions.Navigation (not served here): message dialogs that return the
// clicked button's label, and dialogs shown for a view model that return a result. The App registers
// which ContentDialog shows which view model and how its bindable (the DataContext) is made.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Uno.Extensions.Navigation;

public sealed record DialogAction(string Label);

public static class Qualifiers
{
	public const string Dialog = "!";
}

public interface INavigator
{
	Task<TResult> ShowMessageDialogAsync<TResult>(object sender, string content = null, string title = null, int? defaultButtonIndex = null, int? cancelButtonIndex = null, DialogAction[] buttons = null, CancellationToken cancellation = default);

	Task ShowMessageDialogAsync(object sender, string content = null, string title = null, int? defaultButtonIndex = null, int? cancelButtonIndex = null, DialogAction[] buttons = null, CancellationToken cancellation = default);

	Task<NavigationResultResponse<TResult>> NavigateViewModelForResultAsync<TViewModel, TResult>(object sender, string qualifier = "", CancellationToken cancellation = default);

	Task NavigateBackWithResultAsync<TResult>(object sender, TResult data = default);
}

public sealed class NavigationResultResponse<TResult>(Task<Option<TResult>> result)
{
	public Task<Option<TResult>> AsResult() => result;
}

public static class NavigationResultExtensions
{
	public static async Task<Option<TResult>> AsResult<TResult>(this Task<NavigationResultResponse<TResult>> response)
		=> await (await response).AsResult();
}

public sealed class Navigator(IServiceProvider services, Func<Window> window) : INavigator
{
	private sealed record OpenDialog(object ViewModel, ContentDialog Dialog, Action<object> SetResult);

	private readonly Dictionary<Type, (Func<ContentDialog> View, Func<object, object> Bindable)> _dialogs = new();
	private readonly List<OpenDialog> _open = new();

	public Navigator Register<TView, TViewModel>(Func<TViewModel, object> bindable) where TView : ContentDialog, new()
	{
		_dialogs[typeof(TViewModel)] = (() => new TView(), viewModel => bindable((TViewModel)viewModel));
		return this;
	}

	// Buttons fill the dialog's primary, secondary and close buttons in that order.
	public Task<TResult> ShowMessageDialogAsync<TResult>(object sender, string content = null, string title = null, int? defaultButtonIndex = null, int? cancelButtonIndex = null, DialogAction[] buttons = null, CancellationToken cancellation = default)
		=> OnUIThread(async () =>
		{
			var labels = (buttons ?? [new DialogAction("OK")]).Select(b => b.Label).ToArray();
			var dialog = new ContentDialog
			{
				Title = title,
				Content = content,
				PrimaryButtonText = labels[0],
				SecondaryButtonText = labels.ElementAtOrDefault(1) ?? "",
				CloseButtonText = labels.ElementAtOrDefault(2) ?? "",
				DefaultButton = (ContentDialogButton)((defaultButtonIndex ?? -1) + 1),
			};
			string closeClicked = null;
			dialog.CloseButtonClick += (_, _) => closeClicked = labels[2];
			using var hide = cancellation.Register(() => dialog.DispatcherQueue.TryEnqueue(dialog.Hide));
			var label = await Show(dialog) switch
			{
				ContentDialogResult.Primary => labels[0],
				ContentDialogResult.Secondary => labels[1],
				_ => closeClicked ?? (cancelButtonIndex is int i ? labels[i] : null),
			};
			return label is TResult result ? result : default;
		});

	public Task ShowMessageDialogAsync(object sender, string content = null, string title = null, int? defaultButtonIndex = null, int? cancelButtonIndex = null, DialogAction[] buttons = null, CancellationToken cancellation = default)
		=> ShowMessageDialogAsync<string>(sender, content, title, defaultButtonIndex, cancelButtonIndex, buttons, cancellation);

	// Completes once the dialog is shown; AsResult() completes when it closes (None unless NavigateBackWithResultAsync gave a result).
	public Task<NavigationResultResponse<TResult>> NavigateViewModelForResultAsync<TViewModel, TResult>(object sender, string qualifier = "", CancellationToken cancellation = default)
		=> OnUIThread(() =>
		{
			// The qualifier is ignored in this stub, and every registered view model opens as a
			// ContentDialog; Uno instead uses the qualifier to choose how the route is shown, such
			// as "!" for a dialog.
			var (view, bindable) = _dialogs[typeof(TViewModel)];
			var viewModel = ActivatorUtilities.CreateInstance<TViewModel>(services);
			var dialog = view();
			dialog.DataContext = bindable(viewModel);
			var result = new TaskCompletionSource<Option<TResult>>();
			var open = new OpenDialog(viewModel, dialog, data => result.TrySetResult(Option<TResult>.Some((TResult)data)));
			_open.Add(open);
			_ = Closed();
			return Task.FromResult(new NavigationResultResponse<TResult>(result.Task));

			async Task Closed()
			{
				try
				{
					await Show(dialog);
					result.TrySetResult(Option<TResult>.None());
				}
				catch (Exception e)
				{
					result.TrySetException(e);
				}
				_open.Remove(open);
			}
		});

	public Task NavigateBackWithResultAsync<TResult>(object sender, TResult data = default)
		=> OnUIThread(() =>
		{
			// Only dialogs opened by NavigateViewModelForResultAsync are closed here: the one for
			// the sender's view model, or else the newest. With none open, nothing happens,
			// whereas Uno's navigate-back also goes back in a frame.
			var open = _open.FindLast(o => ReferenceEquals(o.ViewModel, sender)) ?? _open.LastOrDefault();
			open?.SetResult(data);
			open?.Dialog.Hide();
			return Task.FromResult(open is not null);
		});

	private async Task<ContentDialogResult> Show(ContentDialog dialog)
	{
		dialog.XamlRoot = window().Content.XamlRoot;
		return await dialog.ShowAsync();
	}

	private Task<T> OnUIThread<T>(Func<Task<T>> show)
	{
		var queue = window().DispatcherQueue;
		if (queue.HasThreadAccess)
			return show();
		var done = new TaskCompletionSource<T>();
		queue.TryEnqueue(async () =>
		{
			try
			{
				done.SetResult(await show());
			}
			catch (Exception e)
			{
				done.SetException(e);
			}
		});
		return done.Task;
	}
}
