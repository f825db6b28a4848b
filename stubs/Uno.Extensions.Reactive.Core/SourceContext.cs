// Replacement for Uno.Extensions.Reactive.Core.SourceContext (MVUX, not served here): the scope a
// model shares with its bindable view model and commands.
using System.Runtime.CompilerServices;

namespace Uno.Extensions.Reactive.Core;

public sealed class SourceContext
{
	private static readonly ConditionalWeakTable<object, SourceContext> _contexts = new();

	public static SourceContext GetOrCreate(object owner) => _contexts.GetValue(owner, _ => new SourceContext());

	public static void Set(object owner, SourceContext context) => _contexts.AddOrUpdate(owner, context);
}
