/*
 * Forwards four send and navigate actions to a model typed as dynamic, awaiting its matching
 * Handle method, so each call binds at run time.
 */
using Uno.Extensions.Reactive;
using TeldeLia.Presentation;

namespace TeldeLia.Presentation;

public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{

    private async ValueTask InvokeSendParallel(dynamic model)
        {
            // A null model, or one without this method, throws a RuntimeBinderException only when
            // this line runs.
            await model.HandleSendParallel();
        }

    private async ValueTask InvokeSendSuggest(dynamic model)
        {
            await model.HandleSendSuggest();
        }

    private async ValueTask InvokeNavigateNext(dynamic model)
        {
            await model.HandleNavigateNext();
        }

    private async ValueTask InvokeNavigateBack(dynamic model)
        {
            await model.HandleNavigateBack();
        }

}
