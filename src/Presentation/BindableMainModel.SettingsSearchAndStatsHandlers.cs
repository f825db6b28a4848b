/*
 * Four static helpers call the same-named method on the passed model, resolved at run time through
 * dynamic, and await its result.
 */
using System;
using System.Threading.Tasks;

namespace TeldeLia.Presentation;

public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    private static async ValueTask OnSettingsAsync(dynamic model)
    {
        // Since binding happens at run time, a missing OnSettings or a non-awaitable result fails
        // only when this runs, not at compile time.
        await model.OnSettings();
    }

    private static async ValueTask OnSearchAsync(dynamic model)
    {
        await model.OnSearch();
    }

    private static async ValueTask OnStatsAsync(dynamic model)
    {
        await model.OnStats();
    }

    private static async ValueTask OnPromptAsync(dynamic model)
    {
        await model.OnPrompt();
    }
}
