namespace TeldeLia.Services.Endpoints;

public class LoginFailedEventArgs(string errorMessage) : EventArgs
{
    public string ErrorMessage { get; } = errorMessage;
}
