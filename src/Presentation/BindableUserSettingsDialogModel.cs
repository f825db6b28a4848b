namespace TeldeLia.Presentation;

/// <summary>
/// A bindable implementation of <see cref="UserSettingsDialogModel"/>, the settings dialog's
/// DataContext: the settings record and the root path as two-way bindables, the option lists and
/// the extension text passed through, and the folder picker as a command.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::TeldeLia.Presentation.UserSettingsDialogModel))]
public partial class BindableUserSettingsDialogModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    private readonly global::TeldeLia.Models.BindableUserSettings _currentUserSettings;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _rootPath;

    public BindableUserSettingsDialogModel(global::TeldeLia.Presentation.UserSettingsDialogModel model)
    {
        var __scope = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __scope);
        Model = model;
        _currentUserSettings = new global::TeldeLia.Models.BindableUserSettings(Property<global::TeldeLia.Models.UserSettings>("CurrentUserSettings", model.CurrentUserSettings));
        _rootPath = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("RootPath", model.RootPath));
        LocalRootPath_Click = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("LocalRootPath_Click", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.LocalRootPath_Click() }}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // The extension text is a plain property of the model, so it is filled before the view
        // reads it.
        model.InitializeTextFileExtensions();
    }

    public global::TeldeLia.Presentation.UserSettingsDialogModel Model { get; }

    public global::TeldeLia.Models.BindableUserSettings CurrentUserSettings => _currentUserSettings;

    public string RootPath
    {
        get => _rootPath.GetValue();
        set => _rootPath.SetValue(value);
    }

    public global::Uno.Extensions.Reactive.IAsyncCommand LocalRootPath_Click { get; }

    public global::System.Collections.Generic.IList<global::TeldeLia.Models.LLMModel> LLMModels => Model.LLMModels;
    public global::System.Collections.Generic.IList<global::TeldeLia.Models.EditorTheme> EditorThemes => Model.EditorThemes;
    public global::System.Collections.Generic.IList<string> SuggestModeOptions => Model.SuggestModeOptions;
    public global::System.Collections.Generic.IList<string> DiffEditorLayoutOptions => Model.DiffEditorLayoutOptions;
    public global::System.Collections.Generic.IList<string> ThemeOptions => Model.ThemeOptions;

    public string TextFileExtensionsString
    {
        get => Model.TextFileExtensionsString;
        set => Model.TextFileExtensionsString = value;
    }
}
