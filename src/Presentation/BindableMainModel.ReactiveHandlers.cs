#pragma warning disable 1591

namespace TeldeLia.Presentation
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ViewModelGenTool_2", "2")]
    [global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(MainModel))]
    public partial class BindableMainModel : Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        private async global::System.Threading.Tasks.ValueTask Reactive_UpdateButtons(object reactive_commandParameter)
        {
            await (model.UpdateButtons());
        }
        
        private async global::System.Threading.Tasks.ValueTask Reactive_SaveSuggestionFileList(object reactive_commandParameter)
        {
            await (model.HandleSaveSuggestionFileList());
        }

        private async global::System.Threading.Tasks.ValueTask Reactive_LoadSymbol(object reactive_commandParameter)
        {
            await (model.FilterSymbolFiles((global::TeldeLia.Models.SymbolItem)reactive_commandParameter));
        }
        
        private async global::System.Threading.Tasks.ValueTask Reactive_GenerateSuggestionForSymbol(object reactive_commandParameter)
        {
            await (model.HandleSuggestPostProcess());
        }
    }
}
