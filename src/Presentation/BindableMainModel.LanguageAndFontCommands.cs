/*
 * Exposes language and font-size changes as bindable commands, each awaiting the matching method
 * on model with the same argument and adding no logic of its own.
 */
using System.Collections.Immutable;

namespace TeldeLia.Presentation;

/// <summary>
/// A bindable version of <see cref="MainModel"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::TeldeLia.Presentation.MainModel))]
public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// Takes the language value as given; a value keyed by id goes through SetWorkspaceLanguageById
    /// instead.
    /// </summary>
    [global::Uno.Extensions.Reactive.Bindings.CommandAttribute]
    public async global::System.Threading.Tasks.ValueTask SetWorkspaceLanguage(string lang)
    {
        await model.SetWorkspaceLanguage(lang);
        return;
    }
    [global::Uno.Extensions.Reactive.Bindings.CommandAttribute]
    public async global::System.Threading.Tasks.ValueTask SetWorkspaceLanguageById(string lang_id)
    {
        await model.SetWorkspaceLanguageById(lang_id);
        return;
    }
    /// <summary>
    /// The size is passed on unchecked, with no test here for zero, negative or oversized values.
    /// </summary>
    [global::Uno.Extensions.Reactive.Bindings.CommandAttribute]
    public async global::System.Threading.Tasks.ValueTask SetFontSize(int size)
    {
        await model.SetFontSize(size);
        return;
    }
}
