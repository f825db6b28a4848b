/*
 * Each handler awaits the matching call on the wrapped model, so callers see its completion and
 * any exception it throws.
 */
using System.Threading.Tasks;

namespace TeldeLia.Presentation;

public partial class BindableMainModel
{
    public async ValueTask HandleShowMissingSummary()
    {
        await model.HandleShowMissingSummary();
    }

    public async ValueTask HandleBrowse()
    {
        await model.HandleBrowse();
    }

    /// <summary>
    /// No state is kept here between calls.
    /// </summary>
    public async ValueTask EstimateTokensPerCall()
    {
        await model.EstimateTokensPerCall();
    }

    public async ValueTask EstimateTokens()
    {
        await model.EstimateTokens();
    }
}
