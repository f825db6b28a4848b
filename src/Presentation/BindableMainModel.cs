/*
 * Wraps a MainModel in a bindable view model whose constructor wires the model's behaviour and
 * state to the view in one pass. It first gives the wrapper the model's reactive source context
 * and ties the model's disposal to the wrapper. It then builds AsyncCommand properties that
 * forward to model methods, gating parameterised ones on a type test of the command parameter. It
 * also builds Bindable<T> wrappers over the model's feed properties, each of which must already be
 * non-null. The model's property-change event is subscribed only at the very end.
 */
namespace TeldeLia.Presentation;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::TeldeLia.Presentation.MainModel))]
public partial class BindableMainModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// The model is the only dependency, and every command and bindable below reaches back into it.
    /// Order matters here. The source context is attached before any member is built, because every
    /// command receives that same scope, and the property-change subscription comes last. A null
    /// feed on the model makes this constructor throw partway through, so no wrapper is returned
    /// and the exception message names the first feed found null in declaration order.
    /// </summary>
    public BindableMainModel(global::TeldeLia.Presentation.MainModel model)
    {
        // GetOrCreate returns the reactive source context already associated with the model, or
        // creates one when none exists yet. The model and its wrapper therefore share one context
        // instead of each holding its own. This __scope is the last argument of every AsyncCommand
        // below, so the commands run in that same context.
        var __scope = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
        // Attaching the model's context to the wrapper before any Property<T> or AsyncCommand call
        // means everything created afterwards in this constructor resolves against that shared
        // context. Moving this line below the member construction would let those members be
        // created without it.
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __scope);

        // Registering the model with the base class ties the model's lifetime to the wrapper:
        // disposing the wrapper disposes the model along with it. From this point the wrapper owns
        // the model, so code that still holds the model should treat its lifetime as following the
        // wrapper's.
        RegisterDisposable(model);
        // Keeps the wrapped instance reachable through the wrapper, alongside the commands and
        // bindables that forward to it.
        Model = model;
        // The model stores a back reference to its wrapper before any command or bindable is
        // built. During the rest of this constructor, the reference points at an object whose
        // members are still being assigned.
        model.__reactiveBindableViewModel = this;
        // Parameterless commands like this one set no CanExecute delegate, so whatever
        // CommandParameter the view supplies is ignored and never narrows when the command can
        // run. The lambda awaits the model method, so one execution lasts until that task
        // completes. The cancellation token reactive_ct is not passed on, so cancelling the
        // command does not reach the model's work. Failures go to Command.DefaultErrorHandler.
        HandleLogout = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleLogout", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleLogout() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleLogin uses the same pattern as HandleLogout: no parameter test, an awaited model
        // call and the default error handler. Neither command writes the IsAuthenticated bindable
        // built next; that bindable only wraps the model's own feed.
        HandleLogin = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleLogin", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleLogin() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // Each bindable block runs only while its backing field is still null. A field that
        // already holds a value keeps it, and the model's feed is then not read at all. The local
        // __bindable is scoped to the braces, so every block can reuse that name.
        if (_isAuthenticated is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // Property<bool> wraps the model's IsAuthenticated feed under the name
            // "IsAuthenticated", and Bindable<bool> exposes it to bindings. The ?? throw turns a
            // feed that is still null here into a NullReferenceException that aborts construction,
            // so the model must assign the feed before the wrapper is created. The string name
            // equals the member name, so a rename has to change both.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsAuthenticated", model.IsAuthenticated ?? throw new global::System.NullReferenceException("The feed property 'IsAuthenticated' is null. Public feeds fields must be initialized in the constructor.")));
            _isAuthenticated = __bindable;
        }

        // HandleLicenseCommand follows the parameterless pattern. The command property, the name
        // string and the model method all share one name, so the view binds to
        // HandleLicenseCommand exactly as the model spells it.
        HandleLicenseCommand = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleLicenseCommand", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleLicenseCommand() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleAbout has no CanExecute test, so its availability does not depend on any
        // parameter. The awaited call makes one execution last until the model's task completes.
        HandleAbout = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleAbout", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleAbout() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleSupportSnapshot forwards to the model with no argument. The token and the command
        // parameter are both dropped before the call.
        HandleSupportSnapshot = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSupportSnapshot", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSupportSnapshot() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleBuild and HandleCompile, on the next line, are separate commands bound to separate
        // model methods. Running one does not run, enable or disable the other anywhere in this
        // class.
        HandleBuild = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleBuild", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleBuild() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleCompile shares the same __scope and default error handler as HandleBuild. A
        // failure in one is reported on its own.
        HandleCompile = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleCompile", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleCompile() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // InstallDependenciesCommand awaits the model call. Any exception thrown while that task
        // runs surfaces through Command.DefaultErrorHandler rather than to the caller of Execute.
        InstallDependenciesCommand = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("InstallDependenciesCommand", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.InstallDependenciesCommand() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // IsDiffDirty and IsManualDiffDirty, built next, are two independent bool feeds with
        // separate bindables. The view can therefore show one dirty state without the other.
        if (_isDiffDirty is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // A null IsDiffDirty feed throws here after roughly two dozen commands and bindables
            // above are already assigned. Because construction fails, none of them is ever
            // reachable through a returned wrapper.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsDiffDirty", model.IsDiffDirty ?? throw new global::System.NullReferenceException("The feed property 'IsDiffDirty' is null. Public feeds fields must be initialized in the constructor.")));
            _isDiffDirty = __bindable;
        }

        if (_isManualDiffDirty is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // IsManualDiffDirty is wrapped the same way as IsDiffDirty under its own name string.
            // Each flag raises its own change notification.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsManualDiffDirty", model.IsManualDiffDirty ?? throw new global::System.NullReferenceException("The feed property 'IsManualDiffDirty' is null. Public feeds fields must be initialized in the constructor.")));
            _isManualDiffDirty = __bindable;
        }

        // CanExecute here is a type test: the parameter must be a string, and `is string` is
        // already false for null. A CommandParameter of "Ready" enables the command and reaches
        // the model as "Ready". A missing parameter or a boxed number leaves the command disabled,
        // so the model method is never called with null through this path.
        UpdateStatusBar = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateStatusBar", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateStatusBar((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleNew passes the parameter through a plain cast rather than a conversion. Only an
        // actual string object satisfies the test; a number or other object is not turned into
        // text.
        HandleNew = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleNew", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleNew((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // The parameter must be a TeldeLia.Models.FileSystemItem or a subtype of it; any other
        // object or null leaves the command disabled. HandleIgnoreItem and HandleIgnoreAllItem use
        // the identical test, so for a given parameter both are enabled or both are disabled.
        HandleIgnoreItem = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleIgnoreItem", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is TeldeLia.Models.FileSystemItem p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleIgnoreItem((TeldeLia.Models.FileSystemItem)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleIgnoreAllItem receives the same single FileSystemItem as HandleIgnoreItem. Which
        // items beyond it are affected is decided entirely by the model method.
        HandleIgnoreAllItem = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleIgnoreAllItem", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is TeldeLia.Models.FileSystemItem p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleIgnoreAllItem((TeldeLia.Models.FileSystemItem)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleBrowse, HandleCreateNewProject and the two file-listing commands that follow all
        // take no parameter and await their model method.
        HandleBrowse = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleBrowse", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleBrowse() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleCreateNewProject = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleCreateNewProject", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleCreateNewProject() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleListFilteredFiles and HandleListFiles, next, are separate commands. The filtered
        // and unfiltered listings are chosen by which command the view invokes, not by a
        // parameter.
        HandleListFilteredFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleListFilteredFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleListFilteredFiles() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleListFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleListFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleListFiles() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // This lambda calls the model method without await, so the lambda completes as soon as the
        // call returns, and any returned value is discarded. If HandleFileViewClick starts
        // asynchronous work, the command counts as finished before that work ends, and errors
        // raised later do not pass through this command's error handler. The parameter must be a
        // non-null FileSystemItem.
        HandleFileViewClick = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleFileViewClick", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is TeldeLia.Models.FileSystemItem p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => model.HandleFileViewClick((TeldeLia.Models.FileSystemItem)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // RemoveSelectedFile requires a FileItem rather than a FileSystemItem. A tree node passed
        // as the parameter fails unless it is also a FileItem. The call is synchronous and not
        // awaited, like HandleFileViewClick.
        RemoveSelectedFile = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RemoveSelectedFile", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is TeldeLia.Models.FileItem p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => model.RemoveSelectedFile((TeldeLia.Models.FileItem)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // UpdateSelectedFiles takes no parameter, so it cannot be told which file changed.
        // Whatever it recomputes comes from the model's own state.
        UpdateSelectedFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateSelectedFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateSelectedFiles() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleClearSelections awaits the model call. OnClearSelections, declared further down,
        // is a separate command bound to a different model method.
        HandleClearSelections = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleClearSelections", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleClearSelections() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // GetSelectedFiles is called without await, and the lambda drops whatever it returns.
        // Running this command therefore hands no file list back to the view; the SelectedFiles
        // bindable further down is the bound path to the list.
        GetSelectedFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetSelectedFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => model.GetSelectedFiles() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // ConfirmCloseTips takes no parameter and awaits the model method under the default error
        // handler.
        ConfirmCloseTips = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ConfirmCloseTips", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ConfirmCloseTips() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // The four button-enabled bindables for Send, Back, Next and Save are each built directly
        // before their matching Enable command. Each flag and its setter command are adjacent, but
        // they are still separate members.
        if (_isSendButtonEnabled is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // IsSendButtonEnabled reads the model's feed. The EnableSendButton command below only
            // calls into the model and does not write this bindable itself.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsSendButtonEnabled", model.IsSendButtonEnabled ?? throw new global::System.NullReferenceException("The feed property 'IsSendButtonEnabled' is null. Public feeds fields must be initialized in the constructor.")));
            _isSendButtonEnabled = __bindable;
        }

        // `is bool p1` matches only a boxed bool. True or false enables the command and is unboxed
        // by the cast. Null, or the text "True" from an untyped XAML attribute, fails the test and
        // leaves the command disabled, so the model never receives a parsed string.
        EnableSendButton = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("EnableSendButton", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is bool p1, Execute = async (reactive_commandParameter, reactive_ct) => await model.EnableSendButton((bool)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        if (_isBackButtonEnabled is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // IsBackButtonEnabled is wrapped the same way as the send flag. A null feed aborts
            // construction here.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBackButtonEnabled", model.IsBackButtonEnabled ?? throw new global::System.NullReferenceException("The feed property 'IsBackButtonEnabled' is null. Public feeds fields must be initialized in the constructor.")));
            _isBackButtonEnabled = __bindable;
        }

        // EnableBackButton needs a boxed bool parameter, exactly like EnableSendButton. For
        // example, false disables nothing here and is simply forwarded to the model.
        EnableBackButton = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("EnableBackButton", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is bool p1, Execute = async (reactive_commandParameter, reactive_ct) => await model.EnableBackButton((bool)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        if (_isNextButtonEnabled is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // IsNextButtonEnabled is built before EnableNextButton, so the bindable exists by the
            // time the command can be bound.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsNextButtonEnabled", model.IsNextButtonEnabled ?? throw new global::System.NullReferenceException("The feed property 'IsNextButtonEnabled' is null. Public feeds fields must be initialized in the constructor.")));
            _isNextButtonEnabled = __bindable;
        }

        // EnableNextButton forwards its bool to the model. Any null or non-bool parameter keeps it
        // unable to run.
        EnableNextButton = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("EnableNextButton", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is bool p1, Execute = async (reactive_commandParameter, reactive_ct) => await model.EnableNextButton((bool)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        if (_isSaveButtonEnabled is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // IsSaveButtonEnabled follows the shared pattern: it is created once from the model's
            // feed and named "IsSaveButtonEnabled".
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsSaveButtonEnabled", model.IsSaveButtonEnabled ?? throw new global::System.NullReferenceException("The feed property 'IsSaveButtonEnabled' is null. Public feeds fields must be initialized in the constructor.")));
            _isSaveButtonEnabled = __bindable;
        }

        // EnableSaveButton has the same bool test and awaited call as the other button commands.
        EnableSaveButton = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("EnableSaveButton", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is bool p1, Execute = async (reactive_commandParameter, reactive_ct) => await model.EnableSaveButton((bool)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        if (_isBuildButtonEnabled is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // The build button has two independent flags, enabled here and visible next. The view
            // can therefore hide it and disable it separately.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBuildButtonEnabled", model.IsBuildButtonEnabled ?? throw new global::System.NullReferenceException("The feed property 'IsBuildButtonEnabled' is null. Public feeds fields must be initialized in the constructor.")));
            _isBuildButtonEnabled = __bindable;
        }

        if (_isBuildButtonVisible is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // IsBuildButtonVisible is a bool feed like the rest. Any mapping to a Visibility value
            // happens in the view's binding, not in this class.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBuildButtonVisible", model.IsBuildButtonVisible ?? throw new global::System.NullReferenceException("The feed property 'IsBuildButtonVisible' is null. Public feeds fields must be initialized in the constructor.")));
            _isBuildButtonVisible = __bindable;
        }

        // A single bool parameter drives this command, while two feeds, IsBuildButtonEnabled and
        // IsBuildButtonVisible, are wrapped above. How that one flag affects the two feeds is
        // decided in the model's UpdateBuildButton method.
        UpdateBuildButton = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateBuildButton", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is bool p1, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateBuildButton((bool)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // Colours are exposed as string feeds rather than brushes or Color values, so converting a
        // string into something a XAML property accepts happens outside this class. The colour
        // bindables from here through ButtonIconColor all follow the same null check, so every one
        // of those feeds must be set on the model first.
        if (_menuBarBackgroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("MenuBarBackgroundColor", model.MenuBarBackgroundColor ?? throw new global::System.NullReferenceException("The feed property 'MenuBarBackgroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _menuBarBackgroundColor = __bindable;
        }

        if (_menuBarForegroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // MenuBarForegroundColor pairs with the background colour above. Each is a separate
            // feed with its own change notification, so one can change without the other.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("MenuBarForegroundColor", model.MenuBarForegroundColor ?? throw new global::System.NullReferenceException("The feed property 'MenuBarForegroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _menuBarForegroundColor = __bindable;
        }

        if (_buttonBarBackgroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // The button bar's background and foreground colours are wrapped as two independent
            // string bindables.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("ButtonBarBackgroundColor", model.ButtonBarBackgroundColor ?? throw new global::System.NullReferenceException("The feed property 'ButtonBarBackgroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _buttonBarBackgroundColor = __bindable;
        }

        if (_buttonBarForegroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("ButtonBarForegroundColor", model.ButtonBarForegroundColor ?? throw new global::System.NullReferenceException("The feed property 'ButtonBarForegroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _buttonBarForegroundColor = __bindable;
        }

        if (_statusBarBackgroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // StatusBarBackgroundColor and StatusBarForegroundColor, next, are separate feeds. A
            // missing one throws and names the exact feed in its message.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("StatusBarBackgroundColor", model.StatusBarBackgroundColor ?? throw new global::System.NullReferenceException("The feed property 'StatusBarBackgroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _statusBarBackgroundColor = __bindable;
        }

        if (_statusBarForegroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("StatusBarForegroundColor", model.StatusBarForegroundColor ?? throw new global::System.NullReferenceException("The feed property 'StatusBarForegroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _statusBarForegroundColor = __bindable;
        }

        if (_mainWindowBackgroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // The main window colours are held as strings, the same as every other colour bindable
            // in this constructor.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("MainWindowBackgroundColor", model.MainWindowBackgroundColor ?? throw new global::System.NullReferenceException("The feed property 'MainWindowBackgroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _mainWindowBackgroundColor = __bindable;
        }

        if (_mainWindowForegroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("MainWindowForegroundColor", model.MainWindowForegroundColor ?? throw new global::System.NullReferenceException("The feed property 'MainWindowForegroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _mainWindowForegroundColor = __bindable;
        }

        if (_fileTreeBackgroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // The file tree colours are two more string feeds. A null feed in either one aborts
            // construction.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("FileTreeBackgroundColor", model.FileTreeBackgroundColor ?? throw new global::System.NullReferenceException("The feed property 'FileTreeBackgroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _fileTreeBackgroundColor = __bindable;
        }

        if (_fileTreeForegroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("FileTreeForegroundColor", model.FileTreeForegroundColor ?? throw new global::System.NullReferenceException("The feed property 'FileTreeForegroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _fileTreeForegroundColor = __bindable;
        }

        if (_buttonIconColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // ButtonIconColor is the last of the UI colour strings. The diff colours come later,
            // after the label bindables.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("ButtonIconColor", model.ButtonIconColor ?? throw new global::System.NullReferenceException("The feed property 'ButtonIconColor' is null. Public feeds fields must be initialized in the constructor.")));
            _buttonIconColor = __bindable;
        }

        if (_quickStartMessage is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // QuickStartMessage is a string feed like the colour bindables, but it carries message
            // text rather than a colour.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("QuickStartMessage", model.QuickStartMessage ?? throw new global::System.NullReferenceException("The feed property 'QuickStartMessage' is null. Public feeds fields must be initialized in the constructor.")));
            _quickStartMessage = __bindable;
        }

        if (_showFileSaved is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // ShowFileSaved and IsProgressActive are bool feeds. The view can bind them directly
            // to visibility or activity without commands in between.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("ShowFileSaved", model.ShowFileSaved ?? throw new global::System.NullReferenceException("The feed property 'ShowFileSaved' is null. Public feeds fields must be initialized in the constructor.")));
            _showFileSaved = __bindable;
        }

        if (_isProgressActive is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsProgressActive", model.IsProgressActive ?? throw new global::System.NullReferenceException("The feed property 'IsProgressActive' is null. Public feeds fields must be initialized in the constructor.")));
            _isProgressActive = __bindable;
        }

        if (_showMessageBar is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // ShowMessageBar, MessageBarTitle, MessageBarMessage and MessageBarSeverity are four
            // separate feeds. A single message-bar update may raise up to four separate change
            // notifications.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("ShowMessageBar", model.ShowMessageBar ?? throw new global::System.NullReferenceException("The feed property 'ShowMessageBar' is null. Public feeds fields must be initialized in the constructor.")));
            _showMessageBar = __bindable;
        }

        if (_messageBarTitle is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // MessageBarTitle and MessageBarMessage are independent strings, so a new message can
            // arrive without a new title and the reverse.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("MessageBarTitle", model.MessageBarTitle ?? throw new global::System.NullReferenceException("The feed property 'MessageBarTitle' is null. Public feeds fields must be initialized in the constructor.")));
            _messageBarTitle = __bindable;
        }

        if (_messageBarMessage is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("MessageBarMessage", model.MessageBarMessage ?? throw new global::System.NullReferenceException("The feed property 'MessageBarMessage' is null. Public feeds fields must be initialized in the constructor.")));
            _messageBarMessage = __bindable;
        }

        if (_messageBarSeverity is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Controls.InfoBarSeverity> __bindable;
            // The severity is typed as the WinUI InfoBarSeverity enum rather than a string. It can
            // feed an InfoBar's Severity directly with values such as Informational, Success,
            // Warning or Error.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Controls.InfoBarSeverity>(Property<global::Microsoft.UI.Xaml.Controls.InfoBarSeverity>("MessageBarSeverity", model.MessageBarSeverity ?? throw new global::System.NullReferenceException("The feed property 'MessageBarSeverity' is null. Public feeds fields must be initialized in the constructor.")));
            _messageBarSeverity = __bindable;
        }

        // LoadTreeLayout is called synchronously without await, and any returned value is dropped.
        // The command completes as soon as the call returns.
        LoadTreeLayout = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("LoadTreeLayout", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => model.LoadTreeLayout() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // The parameter must be the grid's ColumnDefinition object itself. Passing a width number
        // such as the double 250 fails the type test and leaves the command disabled. The model
        // receives the definition object, not a copy of its width, and the synchronous call is not
        // awaited.
        SaveTreeWidth = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SaveTreeWidth", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Microsoft.UI.Xaml.Controls.ColumnDefinition p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => model.SaveTreeWidth((global::Microsoft.UI.Xaml.Controls.ColumnDefinition)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // DisplayDiffEditor, DisplayEditor and DisplayManualDiffEditor are three separate awaited
        // commands. Which editor is shown depends on which command the view invokes.
        DisplayDiffEditor = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DisplayDiffEditor", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.DisplayDiffEditor() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        DisplayEditor = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DisplayEditor", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.DisplayEditor() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        DisplayManualDiffEditor = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DisplayManualDiffEditor", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.DisplayManualDiffEditor() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // LoadRequestLayout and SaveRequestHeight mirror the tree pair above, but act on a row
        // rather than a column. Both calls are made without await.
        LoadRequestLayout = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("LoadRequestLayout", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => model.LoadRequestLayout() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // Only a RowDefinition instance enables this command. A height value or a ColumnDefinition
        // fails the test, so the tree and request layouts cannot be swapped by mistake.
        SaveRequestHeight = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SaveRequestHeight", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Microsoft.UI.Xaml.Controls.RowDefinition p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => model.SaveRequestHeight((global::Microsoft.UI.Xaml.Controls.RowDefinition)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // From OnLogin through OnListFiles, every command is parameterless and awaits a model
        // method with the same name. Several of them pair with Handle commands here, such as
        // OnLogin and HandleLogin, but each pair is two independent commands calling two different
        // model methods, so running or failing one does not affect the other in this class.
        OnLogin = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnLogin", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnLogin() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnLogout = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnLogout", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnLogout() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // OnRefresh, like its neighbours, ignores the command parameter, so a menu item can bind
        // it without supplying one.
        OnRefresh = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnRefresh", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnRefresh() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnListFilteredFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnListFilteredFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnListFilteredFiles() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnSummary = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnSummary", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnSummary() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnShowMissingSummary = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnShowMissingSummary", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnShowMissingSummary() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnSave = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnSave", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnSave() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnBrowse = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnBrowse", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnBrowse() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // The lowercase onCreateNewProject is used for the property, the name string and the model
        // method alike. A binding spelled OnCreateNewProject would not resolve to this member,
        // because binding paths are case-sensitive.
        onCreateNewProject = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("onCreateNewProject", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.onCreateNewProject() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // OnVersionSnapshot and OnVersionRestore are separate commands. Restore is not gated on a
        // prior snapshot anywhere in this constructor.
        OnVersionSnapshot = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnVersionSnapshot", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnVersionSnapshot() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnVersionRestore = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnVersionRestore", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnVersionRestore() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnShowHistoryFolder = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnShowHistoryFolder", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnShowHistoryFolder() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnClearSelections = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnClearSelections", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnClearSelections() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnSettings = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnSettings", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnSettings() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // OnSearch, OnStats, OnPrompt and OnParallel each forward with no argument. Any state they
        // need has to come from the model.
        OnSearch = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnSearch", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnSearch() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnStats = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnStats", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnStats() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnPrompt = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnPrompt", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnPrompt() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnParallel = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnParallel", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnParallel() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // The three log commands OnLogRequest, OnLogOutput and OnLogStats map one-to-one onto
        // model methods of the same names.
        OnLogRequest = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnLogRequest", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnLogRequest() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnLogOutput = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnLogOutput", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnLogOutput() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnLogStats = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnLogStats", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnLogStats() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnShowLogsFolder = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnShowLogsFolder", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnShowLogsFolder() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnPrep = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnPrep", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnPrep() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // OnSuggest, OnSend and OnSymbols are separate from HandleSendSuggest, HandleSendNormal
        // and HandleSendSymbols further down. Each calls its own model method.
        OnSuggest = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnSuggest", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnSuggest() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnSend = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnSend", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnSend() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnSymbols = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnSymbols", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnSymbols() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // OnBack and OnNext have no CanExecute test of their own. The IsBackButtonEnabled and
        // IsNextButtonEnabled bindables are separate members that the view can bind alongside
        // them.
        OnBack = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnBack", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnBack() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnNext = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnNext", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnNext() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnBuild = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnBuild", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnBuild() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnRun = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnRun", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnRun() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // OnWebsite, OnDocs, OnReportIssue and OnCheckForUpdates all await parameterless model
        // methods under the default error handler.
        OnWebsite = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnWebsite", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnWebsite() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnDocs = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnDocs", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnDocs() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnReportIssue = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnReportIssue", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnReportIssue() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnCheckForUpdates = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnCheckForUpdates", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnCheckForUpdates() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnLicenseCommand = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnLicenseCommand", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnLicenseCommand() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnShowConfigFolder = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnShowConfigFolder", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnShowConfigFolder() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnSupportSnapshot = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnSupportSnapshot", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnSupportSnapshot() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnAbout = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnAbout", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnAbout() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // OnRestart, OnDebugDiff and OnDebugManualDiff follow the same pattern. HandleRestart,
        // declared later, is a separate command.
        OnRestart = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnRestart", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnRestart() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnDebugDiff = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnDebugDiff", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnDebugDiff() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnDebugManualDiff = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnDebugManualDiff", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnDebugManualDiff() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnListFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnListFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnListFiles() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        if (_elapsedTimeLabel is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // ElapsedTimeLabel starts a run of eight string label bindables. Each is created once
            // from its own model feed, and any null feed stops construction at that label.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("ElapsedTimeLabel", model.ElapsedTimeLabel ?? throw new global::System.NullReferenceException("The feed property 'ElapsedTimeLabel' is null. Public feeds fields must be initialized in the constructor.")));
            _elapsedTimeLabel = __bindable;
        }

        if (_tokenCountLabel is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // TokenCountLabel is text rather than a number, so formatting the count is the model's
            // concern, not the view's.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("TokenCountLabel", model.TokenCountLabel ?? throw new global::System.NullReferenceException("The feed property 'TokenCountLabel' is null. Public feeds fields must be initialized in the constructor.")));
            _tokenCountLabel = __bindable;
        }

        if (_messageLabel is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // MessageLabel, ChangesLabel, StatusLabel and StepLabel are independent strings, so
            // updating one raises a change for that label alone.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("MessageLabel", model.MessageLabel ?? throw new global::System.NullReferenceException("The feed property 'MessageLabel' is null. Public feeds fields must be initialized in the constructor.")));
            _messageLabel = __bindable;
        }

        if (_changesLabel is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("ChangesLabel", model.ChangesLabel ?? throw new global::System.NullReferenceException("The feed property 'ChangesLabel' is null. Public feeds fields must be initialized in the constructor.")));
            _changesLabel = __bindable;
        }

        if (_statusLabel is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("StatusLabel", model.StatusLabel ?? throw new global::System.NullReferenceException("The feed property 'StatusLabel' is null. Public feeds fields must be initialized in the constructor.")));
            _statusLabel = __bindable;
        }

        if (_stepLabel is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("StepLabel", model.StepLabel ?? throw new global::System.NullReferenceException("The feed property 'StepLabel' is null. Public feeds fields must be initialized in the constructor.")));
            _stepLabel = __bindable;
        }

        if (_workspaceLabel is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // WorkspaceLabel and FileNameLabel close the label group. UpdateFileName below
            // forwards a string to the model but does not write FileNameLabel itself.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("WorkspaceLabel", model.WorkspaceLabel ?? throw new global::System.NullReferenceException("The feed property 'WorkspaceLabel' is null. Public feeds fields must be initialized in the constructor.")));
            _workspaceLabel = __bindable;
        }

        if (_fileNameLabel is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("FileNameLabel", model.FileNameLabel ?? throw new global::System.NullReferenceException("The feed property 'FileNameLabel' is null. Public feeds fields must be initialized in the constructor.")));
            _fileNameLabel = __bindable;
        }

        // The test `is Nullable<TimeSpan>` passes for a boxed TimeSpan, because a boxed nullable
        // is just the boxed value, but it is false for null. Passing TimeSpan.FromSeconds(90)
        // enables the command and reaches the model as a TimeSpan? holding 90 seconds. A null
        // parameter leaves the command disabled, so the model's null case is not reachable through
        // this command.
        UpdateElapsedTime = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateElapsedTime", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Nullable<global::System.TimeSpan>, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateElapsedTime((global::System.Nullable<global::System.TimeSpan>)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // UpdateSelectedTokens takes nothing, so any token count it works with comes from the
        // model's current selection.
        UpdateSelectedTokens = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateSelectedTokens", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateSelectedTokens() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // UpdateMessage, UpdateFileName and UpdateStatus each require a non-null string and pass
        // it on unchanged to the model.
        UpdateMessage = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateMessage", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateMessage((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        UpdateFileName = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateFileName", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateFileName((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        UpdateStatus = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateStatus", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateStatus((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // `is int p1` needs a boxed Int32. A boxed long such as 2L, or the text "2", fails the
        // test. UpdateStep(2) is reached only when the parameter is exactly the int 2.
        UpdateStep = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateStep", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is int p1, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateStep((int)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // The awaited call's result, if it yields one, is not returned by the command. A byte
        // total obtained this way is not handed back to the view.
        GetTotalBytesInSelectedFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetTotalBytesInSelectedFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.GetTotalBytesInSelectedFiles() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        if (_backgroundColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // BackgroundColor and the three code colours that follow are string feeds like the UI
            // colours above, wrapped with the same null check.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("BackgroundColor", model.BackgroundColor ?? throw new global::System.NullReferenceException("The feed property 'BackgroundColor' is null. Public feeds fields must be initialized in the constructor.")));
            _backgroundColor = __bindable;
        }

        if (_unchangedCodeColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            // UnchangedCodeColor, InsertedCodeColor and RemovedCodeColor are three separate feeds,
            // so each kind of diff line colour can change on its own.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("UnchangedCodeColor", model.UnchangedCodeColor ?? throw new global::System.NullReferenceException("The feed property 'UnchangedCodeColor' is null. Public feeds fields must be initialized in the constructor.")));
            _unchangedCodeColor = __bindable;
        }

        if (_insertedCodeColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("InsertedCodeColor", model.InsertedCodeColor ?? throw new global::System.NullReferenceException("The feed property 'InsertedCodeColor' is null. Public feeds fields must be initialized in the constructor.")));
            _insertedCodeColor = __bindable;
        }

        if (_removedCodeColor is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> __bindable;
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("RemovedCodeColor", model.RemovedCodeColor ?? throw new global::System.NullReferenceException("The feed property 'RemovedCodeColor' is null. Public feeds fields must be initialized in the constructor.")));
            _removedCodeColor = __bindable;
        }

        // InitializeWorkspace and CheckVersion are parameterless and awaited. This constructor
        // does not run either one; they run only when the view executes them.
        InitializeWorkspace = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("InitializeWorkspace", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.InitializeWorkspace() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        CheckVersion = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("CheckVersion", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.CheckVersion() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        if (_isDirty is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> __bindable;
            // IsDirty is a third dirty flag, separate from IsDiffDirty and IsManualDiffDirty
            // above. Each raises its own notifications.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsDirty", model.IsDirty ?? throw new global::System.NullReferenceException("The feed property 'IsDirty' is null. Public feeds fields must be initialized in the constructor.")));
            _isDirty = __bindable;
        }

        if (_selectedFiles is null)
        {
            global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IList<TeldeLia.Models.FileItem>> __bindable;
            // SelectedFiles is wrapped as one value of type IList<FileItem>, not as a per-item
            // list feed. The binding is told of a new list when the feed yields one; adding to or
            // removing from the same list object is not a new value of the feed.
            __bindable = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IList<TeldeLia.Models.FileItem>>(Property<global::System.Collections.Generic.IList<TeldeLia.Models.FileItem>>("SelectedFiles", model.SelectedFiles ?? throw new global::System.NullReferenceException("The feed property 'SelectedFiles' is null. Public feeds fields must be initialized in the constructor.")));
            _selectedFiles = __bindable;
        }

        // This command, named Dispose, calls model.Dispose() synchronously without await. The
        // model also stays registered for disposal with the wrapper from the start of this
        // constructor, and the commands here still hold the same model reference after it runs.
        Dispose = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Dispose", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => model.Dispose() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandlePrep is parameterless and awaited; OnPrep above is a separate command calling a
        // different model method.
        HandlePrep = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandlePrep", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandlePrep() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // The test accepts any non-null object, whatever its type, so a string path or a menu
        // item's tag both enable the command. Only null disables it. The value reaches the model
        // typed as object, with no narrowing here.
        OnOpenRecentProject = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnOpenRecentProject", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Object p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.OnOpenRecentProject((global::System.Object)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // OnParseFilesFromRequest and OnRecent each forward with no argument under the default
        // error handler.
        OnParseFilesFromRequest = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnParseFilesFromRequest", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnParseFilesFromRequest() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnRecent = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnRecent", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnRecent() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // The parameter must implement IEnumerable<string>. A string[] such as { "a.cs", "b.cs" }
        // or a List<string> passes. A single string "a.cs" fails, because a string is an
        // IEnumerable<char>, and so does a List<object> even if it holds only strings.
        ParseClassesFromFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ParseClassesFromFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IEnumerable<string> p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.ParseClassesFromFiles((global::System.Collections.Generic.IEnumerable<string>)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // ParseFunctionsFromFiles uses the same IEnumerable<string> test as ParseClassesFromFiles,
        // so a file list that enables one also enables the other.
        ParseFunctionsFromFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ParseFunctionsFromFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IEnumerable<string> p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.ParseFunctionsFromFiles((global::System.Collections.Generic.IEnumerable<string>)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleRestart, HandleRun, HandleSave and HandleSaveDiff are parameterless, awaited and
        // use the default error handler.
        HandleRestart = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleRestart", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleRestart() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleRun = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleRun", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleRun() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleSave = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSave", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSave() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleSaveDiff = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSaveDiff", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSaveDiff() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleSaveWorkspace is the only command here that replaces Command.DefaultErrorHandler.
        // Its exceptions go to the model's HandleException with the message and the exception
        // itself. The `_ =` discards what HandleException returns; if that is a task, the handler
        // does not wait for it. SaveWorkspace on the next line keeps the default handler.
        HandleSaveWorkspace = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSaveWorkspace", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSaveWorkspace() }}, e => _ = model.HandleException(e.Message, e), __scope);
        // SaveWorkspace calls a different model method from HandleSaveWorkspace. A failure here is
        // not routed to HandleException.
        SaveWorkspace = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SaveWorkspace", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.SaveWorkspace() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // RetainUnsavedChanges takes no parameter, so which changes it keeps is determined by the
        // model's state alone.
        RetainUnsavedChanges = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RetainUnsavedChanges", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.RetainUnsavedChanges() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleSendNormal through HandleSendSuggest are five separate commands, one per send
        // method on the model. Nothing in this class links them, so starting one does not disable
        // the others.
        HandleSendNormal = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSendNormal", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSendNormal() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleSendSymbols = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSendSymbols", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSendSymbols() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleSendSummary = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSendSummary", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSendSummary() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleSendParallel = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSendParallel", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSendParallel() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleSendSuggest = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSendSuggest", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSendSuggest() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleNavigateNext and HandleNavigateBack have no CanExecute of their own; the Next and
        // Back enabled flags are separate bindables.
        HandleNavigateNext = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleNavigateNext", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleNavigateNext() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleNavigateBack = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleNavigateBack", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleNavigateBack() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // UpdateButtons takes no parameter, unlike the four Enable commands, which each take one
        // bool.
        UpdateButtons = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateButtons", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateButtons() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleSuggestPostProcess and HandleSaveSuggestionFileList are separate commands. The
        // order in which they run is left to whoever invokes them.
        HandleSuggestPostProcess = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSuggestPostProcess", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSuggestPostProcess() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        HandleSaveSuggestionFileList = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSaveSuggestionFileList", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSaveSuggestionFileList() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // FilterSymbolFiles requires a non-null SymbolItem and awaits the model call.
        // RemoveSymbolItem, next, has the same test but calls the model synchronously without
        // await.
        FilterSymbolFiles = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("FilterSymbolFiles", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is TeldeLia.Models.SymbolItem p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.FilterSymbolFiles((TeldeLia.Models.SymbolItem)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // Because the call is not awaited, RemoveSymbolItem completes as soon as the model method
        // returns, and any returned value is dropped.
        RemoveSymbolItem = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RemoveSymbolItem", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is TeldeLia.Models.SymbolItem p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => model.RemoveSymbolItem((TeldeLia.Models.SymbolItem)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleSettings and ShowInputHistoryPath are parameterless. HandleSettings is separate
        // from the OnSettings command above.
        HandleSettings = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleSettings", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleSettings() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        ShowInputHistoryPath = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ShowInputHistoryPath", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ShowInputHistoryPath() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // ClearWorkspace and AppendWorkspacePlainText act on the same workspace, but each is its
        // own command; clearing does not happen automatically before an append.
        ClearWorkspace = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearWorkspace", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ClearWorkspace() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // AppendWorkspacePlainText requires a string; null or any non-string leaves it disabled,
        // and the text is passed through unchanged.
        AppendWorkspacePlainText = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("AppendWorkspacePlainText", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.AppendWorkspacePlainText((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // ShowFileInEditor uses the same FileSystemItem test as HandleFileViewClick, but it awaits
        // the model call instead of discarding it.
        ShowFileInEditor = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ShowFileInEditor", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is TeldeLia.Models.FileSystemItem p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.ShowFileInEditor((TeldeLia.Models.FileSystemItem)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // SetWorkspaceFileText requires a non-null string, like the other setters that take text.
        SetWorkspaceFileText = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetWorkspaceFileText", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetWorkspaceFileText((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // Any text produced by the awaited GetWorkspaceText call is dropped by the lambda and not
        // returned to the view.
        GetWorkspaceText = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetWorkspaceText", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.GetWorkspaceText() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // SetEditorTheme and SetRequestEditorTheme take theme names as strings. Each applies to
        // its own model method, so the two can hold different themes.
        SetEditorTheme = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetEditorTheme", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetEditorTheme((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        SetRequestEditorTheme = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetRequestEditorTheme", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetRequestEditorTheme((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // SetTabSpaces and SetFontSize need a boxed int. A XAML literal such as "4" arrives as a
        // string and fails the test unless the binding supplies an actual integer.
        SetTabSpaces = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetTabSpaces", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is int p1, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetTabSpaces((int)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        SetFontSize = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetFontSize", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is int p1, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetFontSize((int)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // SetWorkspaceLanguage and SetWorkspaceLanguageById both take a string. Which form the
        // string must take is up to each model method, since both pass the same type test.
        SetWorkspaceLanguage = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetWorkspaceLanguage", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetWorkspaceLanguage((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        SetWorkspaceLanguageById = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetWorkspaceLanguageById", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetWorkspaceLanguageById((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleWorkspaceSearch takes no parameter, so the search terms come from the model's
        // state.
        HandleWorkspaceSearch = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleWorkspaceSearch", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleWorkspaceSearch() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // SetEditorOptions passes a single string to the model, with no parsing in this class.
        SetEditorOptions = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetEditorOptions", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetEditorOptions((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HighlightText requires a non-null string, which reaches the model unchanged.
        HighlightText = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HighlightText", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.HighlightText((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // SetDiffEditorTheme and SetDiffEditorLayout are string setters for the diff editor,
        // separate from the workspace editor's setters above.
        SetDiffEditorTheme = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetDiffEditorTheme", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetDiffEditorTheme((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        SetDiffEditorLayout = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SetDiffEditorLayout", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string p1 && p1 is not null, Execute = async (reactive_commandParameter, reactive_ct) => await model.SetDiffEditorLayout((string)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // GetDiffModifiedText and GetManualDiffModifiedText are awaited, but any text they yield
        // is discarded by their lambdas.
        GetDiffModifiedText = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetDiffModifiedText", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.GetDiffModifiedText() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        GetManualDiffModifiedText = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetManualDiffModifiedText", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.GetManualDiffModifiedText() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // OnScriptTest and OnManualDiffScriptTest are parameterless, awaited commands bound to
        // separate model methods.
        OnScriptTest = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnScriptTest", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnScriptTest() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        OnManualDiffScriptTest = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OnManualDiffScriptTest", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.OnManualDiffScriptTest() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // HandleShowMissingSummary is a separate command from OnShowMissingSummary above, although
        // both share the same parameterless pattern.
        HandleShowMissingSummary = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("HandleShowMissingSummary", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.HandleShowMissingSummary() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // EstimateTokensPerCall and EstimateTokens are awaited. Any estimate they return is not
        // passed back through the command.
        EstimateTokensPerCall = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("EstimateTokensPerCall", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.EstimateTokensPerCall() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        EstimateTokens = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("EstimateTokens", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.EstimateTokens() }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // `is long p1` matches only a boxed Int64. A boxed int such as 1000 fails, because a boxed
        // int cannot unbox to long, so the command stays disabled unless the parameter is exactly
        // 1000L.
        CheckTokenCount = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("CheckTokenCount", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is long p1, Execute = async (reactive_commandParameter, reactive_ct) => await model.CheckTokenCount((long)reactive_commandParameter) }}, Uno.Extensions.Reactive.Command.DefaultErrorHandler, __scope);
        // This subscription runs last, after every command and bindable is assigned, so
        // property-change events raised by the model earlier in this constructor are not delivered
        // to the handler. The handler is attached only when the model implements
        // INotifyPropertyChanged. From here the model's event holds a reference to this wrapper.
        if (model is global::System.ComponentModel.INotifyPropertyChanged __nPC)
        {
            __nPC.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
    }
}
