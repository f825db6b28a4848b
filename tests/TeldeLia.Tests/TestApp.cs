using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Uno.Extensions;

namespace TeldeLia.Tests;

/// <summary>
/// App's own container. Its IDispatcher needs a window, so the tests run dispatched work at once.
/// </summary>
internal static class TestApp
{
	// The lock keeps the tree walk's parallel adds apart.
	internal sealed class InlineDispatcher : IDispatcher
	{
		public bool HasThreadAccess => true;
		public bool TryEnqueue(Action action) { lock (this) action(); return true; }
		public async ValueTask<T> ExecuteAsync<T>(AsyncFunc<T> action, CancellationToken ct) => await action(ct);
	}

	internal static IServiceProvider Services(Action<IServiceCollection> more = null) => Host.CreateDefaultBuilder().ConfigureServices(App.ConfigureServices)
		.ConfigureServices(s => s.AddSingleton<IDispatcher>(new InlineDispatcher())).ConfigureServices(s => more?.Invoke(s)).Build().Services;
}
