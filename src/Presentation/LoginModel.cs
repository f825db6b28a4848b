/*
 * A sign-in form model and its bindable wrapper. Login reads the username and password states and
 * passes them to the authentication service. While that call runs, it listens to
 * TeldeLiaAuthService's LoginFailed event to capture the backend's message. On success it clears
 * ErrorMessage and navigates back with true. Otherwise it shows the captured message or the
 * exception text. BindableLoginModel exposes the three states as two-way properties over the same
 * source context.
 */
using TeldeLia.Services;
using TeldeLia.Services.Endpoints;
using Uno.Extensions.Authentication;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Presentation;

/// <summary>
/// The sign-in dialog's model. A successful Login closes the dialog with true; a refusal leaves
/// the backend's message in ErrorMessage.
/// </summary>
public partial record LoginModel(IAuthenticationService Auth, INavigator Navigator, TeldeLiaAuthService TeldeLiaAuthService, IDispatcher Dispatcher)
{
    /// <summary>
    /// Each state starts empty; the wrapper below binds to them by these exact property names.
    /// </summary>
    public IState<string> Username => State<string>.Value(this, () => string.Empty);
    public IState<string> Password => State<string>.Value(this, () => string.Empty);
    public IState<string> ErrorMessage => State<string>.Value(this, () => string.Empty);

    public async Task<bool> Login()
    {
        // If LoginAsync returns false without raising LoginFailed, failure stays empty, so
        // ErrorMessage is cleared rather than left stale.
        string failure = string.Empty;
        // A named local handler is subscribed before LoginAsync, so a failure raised during the
        // call is caught, and the same delegate can be removed again in finally.
        void Failed(object sender, LoginFailedEventArgs e) => failure = e.ErrorMessage;
        TeldeLiaAuthService.LoginFailed += Failed;
        try
        {
            var credentials = new Dictionary<string, string> { ["Username"] = await Username, ["Password"] = await Password };
            if (await Auth.LoginAsync(Dispatcher, credentials))
            {
                await ErrorMessage.SetAsync(string.Empty);
                await Navigator.NavigateBackWithResultAsync(this, data: true);
                return true;
            }
        }
        catch (Exception ex)
        {
            failure = ex.Message;
        }
        finally
        {
            // Unsubscribing here covers success, refusal and exception alike, so a later sign-in
            // never writes into this call's failure variable.
            TeldeLiaAuthService.LoginFailed -= Failed;
        }
        // This is reached only when LoginAsync returned false or threw.
        await ErrorMessage.SetAsync(failure);
        return false;
    }

    /// <summary>
    /// The backend's answer, or the failure, is shown in ErrorMessage.
    /// </summary>
    public async Task RequestPasswordReset(string email)
    {
        try
        {
            // The reply's Detail is shown whether the backend accepted the request or not.
            await ErrorMessage.SetAsync((await TeldeLiaAuthService.RequestPasswordReset(email)).Detail);
        }
        catch (Exception ex)
        {
            await ErrorMessage.SetAsync(ex.Message);
        }
    }
}

/// <summary>
/// A bindable implementation of <see cref="LoginModel"/>, the sign-in dialog's DataContext: the
/// e-mail, password and message as two-way bindables.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::TeldeLia.Presentation.LoginModel))]
public partial class BindableLoginModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _username;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _password;
    private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _errorMessage;

    public BindableLoginModel(global::TeldeLia.Presentation.LoginModel model)
    {
        // Sharing the model's source context lets values set through these bindables reach the
        // model's states.
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model));
        Model = model;
        _username = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("Username", model.Username));
        _password = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("Password", model.Password));
        _errorMessage = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("ErrorMessage", model.ErrorMessage));
    }

    public global::TeldeLia.Presentation.LoginModel Model { get; }

    public string Username
    {
        get => _username.GetValue();
        set => _username.SetValue(value);
    }

    public string Password
    {
        get => _password.GetValue();
        set => _password.SetValue(value);
    }

    public string ErrorMessage
    {
        get => _errorMessage.GetValue();
        set => _errorMessage.SetValue(value);
    }
}
