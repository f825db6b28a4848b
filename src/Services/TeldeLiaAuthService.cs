using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TeldeLia.Services;
using TeldeLia.Services.Endpoints;
using TeldeLia.Services.Interfaces;
using Microsoft.IdentityModel.JsonWebTokens;
using Refit;
using Uno.Extensions;

namespace TeldeLia.Services;
/// <summary>
/// Handles user authentication and token management for TeldeLia users.
/// </summary>
/// <remarks>
/// This service is responsible for managing JWT authentication tokens, user credentials,
/// and authentication state. It handles refreshing tokens when needed, logging users in and out,
/// and checking authentication status.
/// </remarks>
public class TeldeLiaAuthService
{
    /// <summary>
    /// Every read of the settings keys below goes through this instance, so the stored tokens and
    /// the refresh window all live behind it.
    /// </summary>
    private readonly IUsersEndpoint _usersService;
    private readonly IDispatcher _dispatcher;
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Minutes before expiry at which a refresh is attempted. It starts from the stored setting and
    /// is recomputed as one fifth of the remaining lifetime each time a new access token arrives.
    /// </summary>
    private double _tokenRefreshWindowInMinutes;

    /// <summary>
    /// Event raised when a user successfully logs in to TeldeLia.
    /// </summary>
    /// <remarks>
    /// This event is typically used to update the UI, download user-specific data,
    /// or perform other login-related actions.
    /// </remarks>
    public event EventHandler? LoggedIn;

    /// <summary>
    /// Event raised when a user logs out of TeldeLia.
    /// </summary>
    /// <remarks>
    /// This event is typically used to clear cached user data, update the UI,
    /// or perform other logout-related actions.
    /// </remarks>
    public event EventHandler? LoggedOut;

    /// <summary>
    /// Event raised when a login attempt from TeldeLia fails.
    /// </summary>
    /// <remarks>
    /// This event provides details about why the login failed, which can be
    /// displayed to the user or logged for debugging purposes.
    /// </remarks>
    public event EventHandler<LoginFailedEventArgs>? LoginFailed;

    /// <summary>
    /// Initializes a new instance of the <see cref="TeldeLiaAuthService"/> class.
    /// </summary>
    /// <param name="usersService">Service for user authentication operations, such as login, token refresh, and password reset</param>
    /// <param name="dispatcher">Dispatcher used to execute operations on the UI thread where needed</param>
    /// <param name="settingsService">Service for managing authentication settings and token expiration thresholds</param>
    public TeldeLiaAuthService(
        IUsersEndpoint usersService,
        IDispatcher dispatcher,
        ISettingsService settingsService)
    {
        _usersService = usersService;
        _dispatcher = dispatcher;
        _settingsService = settingsService;

        // Until the first login or refresh this is the value saved by an earlier session. If none
        // was saved, the window falls back to whatever default the settings service returns for a
        // double.
        _tokenRefreshWindowInMinutes = _settingsService.GetSetting<double>("TokenRefreshWindow");
    }

    /// <summary>
    /// Logs in a user using the provided credentials.
    /// </summary>
    /// <param name="credentials">A dictionary containing the user's login credentials, typically including "Username" and "Password" keys</param>
    /// <param name="cancellationToken">Token to cancel the asynchronous operation if needed</param>
    /// <returns>
    /// A task that resolves to a dictionary containing authentication tokens (AccessToken and RefreshToken)
    /// if login is successful, or null if login fails
    /// </returns>
    /// <remarks>
    /// This method handles the authentication handshake with the TeldeLia server and sets up
    /// the necessary authentication state for subsequent API calls.
    /// </remarks>
    public async Task<IDictionary<string, string>?> Login(IDictionary<string, string> credentials,
        CancellationToken cancellationToken)
    {
        // A null dictionary raises LoginFailed rather than throwing, so listeners hear about the
        // failure the same way as a server rejection.
        if (credentials is null)
        {
            InvokeLoginFailed("Invalid Credentials");
            return null;
        }

        var ApiResponse = await AttemptLogin(credentials, cancellationToken);
        if (ApiResponse.IsSuccessStatusCode && ApiResponse.Content is not null)
        {
            // The tokens are written into the caller's own credentials dictionary, so the returned
            // dictionary is that same object and still holds "Username" and "Password".
            IDictionary<string, string> tokenDictionary = UpdateCredentials(credentials, ApiResponse.Content);

            // Save tokens and versions together
            SaveTokensAndVersions(ApiResponse.Content);

            // LoggedIn fires only after the tokens are persisted, so handlers that read settings
            // see the new access token.
            LoggedIn?.Invoke(this, EventArgs.Empty);
            return tokenDictionary;
        }

        // The null-conditional only matters if AttemptLogin returns null. A failed HTTP status
        // still gives a response whose ReasonPhrase is used.
        InvokeLoginFailed(ApiResponse?.ReasonPhrase ?? "Login failed");
        return null;
    }

    /// <summary>
    /// Refreshes the authentication tokens if they're within the refresh window.
    /// </summary>
    /// <param name="tokenDictionary">A dictionary containing the current authentication tokens</param>
    /// <returns>
    /// A task that resolves to either the existing tokens (if no refresh was needed) or new tokens
    /// from the server (if the refresh was successful)
    /// </returns>
    /// <remarks>
    /// This method checks if the token is close to expiring and automatically refreshes it if needed.
    /// It's typically called before making API requests to ensure the authentication is still valid.
    /// </remarks>
    public async ValueTask<IDictionary<string, string>?> Refresh(IDictionary<string, string> tokenDictionary)
    {
        // The in-memory tokens are tried first. The stored settings are the fallback, which covers
        // an app restart where the caller's dictionary is empty.
        if (IsValidRefreshToken(tokenDictionary))
        {
            return await RefreshValidToken(tokenDictionary);
        }

        // If in-memory token is invalid, try to refresh from user settings
        if (TryRefreshFromUserSettings(out var refreshedTokens))
        {
            return await RefreshValidToken(refreshedTokens);
        }

        // A null result means neither the caller's tokens nor the stored "remember me" tokens are
        // usable, and no event is raised.
        return null;
    }

    /// <summary>
    /// Logs out the current user and clears authentication data.
    /// </summary>
    /// <param name="tokenDictionary">A dictionary containing the user's authentication tokens</param>
    /// <returns>
    /// A task that resolves to true if logout was successful
    /// </returns>
    /// <remarks>
    /// This method clears all authentication-related settings, cached data, and raises
    /// the LoggedOut event to notify subscribers that the user has logged out.
    /// </remarks>
    public ValueTask<bool> Logout(IDictionary<string, string> tokenDictionary)
    {
        // Only the three token settings are cleared. "RememberMe", "TokenRefreshWindow" and the
        // version settings are kept.
        ClearAuthenticationSettings();
        LoggedOut?.Invoke(this, EventArgs.Empty);
        return ValueTask.FromResult(true);
    }

    /// <summary>
    /// The token is read without signature validation, only to take its "exp" claim. It is
    /// converted to local time so it can be compared with DateTime.Now elsewhere.
    /// </summary>
    private DateTime GetTokenExpirationTime(string token)
    {
        var jsonToken = new JsonWebTokenHandler();
        return jsonToken.ReadJsonWebToken(token).ValidTo.ToLocalTime();
    }

    private async Task<ApiResponse<LoginResponse>> AttemptLogin(IDictionary<string, string> credentials,
        CancellationToken cancellationToken)
    {
        // A missing key yields the default pair, so email or password becomes null and is passed
        // to the server as is.
        string? email = credentials.FirstOrDefault(x => x.Key == "Username").Value;
        string? password = credentials.FirstOrDefault(x => x.Key == "Password").Value;
        LoginRequest loginRequest = new LoginRequest { Email = email, Password = password };

        return await _usersService.Login(loginRequest, cancellationToken);
    }

    private IDictionary<string, string> UpdateCredentials(IDictionary<string, string>? credentials,
        LoginResponse content)
    {
        if (credentials is null)
            credentials = new Dictionary<string, string>(StringComparer.Ordinal);

        credentials["AccessToken"] = content.Access;
        credentials["RefreshToken"] = content.Refresh;

        DateTime tokenExpirationTime = GetTokenExpirationTime(content.Access);

        // The window is one fifth of the remaining lifetime. For example, a token expiring in 60
        // minutes gives a 12-minute window, so a refresh starts once fewer than 12 minutes remain.
        _tokenRefreshWindowInMinutes = ((tokenExpirationTime - DateTime.Now).TotalMinutes * .2);
        _settingsService.SetSetting<double>("TokenRefreshWindow", _tokenRefreshWindowInMinutes);

        // The "g" format with the invariant culture keeps only minutes, such as "05/14/2030
        // 13:07". Expiry checks are therefore accurate only to the minute and must parse it back
        // with the same culture.
        credentials["Expiry"] = tokenExpirationTime.ToString("g", CultureInfo.InvariantCulture);
        return credentials;
    }

    private void SaveTokensAndVersions(TokenRefreshResponse content)
    {
        // With "remember me" off, any stored refresh token is wiped so the next launch cannot sign
        // in silently. The access token is still written below for the current session.
        if (_settingsService.GetSetting<bool>("RememberMe"))
        {
            _settingsService.SetSetting("RefreshToken", content.Refresh);
            _settingsService.SetSetting("Expiry",
                    GetTokenExpirationTime(content.Access).ToString("g", CultureInfo.InvariantCulture));
        }
        else
        {
            ClearAuthenticationSettings();
        }

        // The access token and version data are saved in both branches, so
        // ClearAuthenticationSettings is undone for "AccessToken" when "remember me" is off.
        _settingsService.SetSetting("AccessToken", content.Access);
        _settingsService.SetSetting("OldestVersion", content.VersionData.OldestVersion);
        _settingsService.SetSetting("LatestVersion", content.VersionData.LatestVersion);
    }

    /// <summary>
    /// This overload is the same as the one above except that the version numbers sit directly on
    /// LoginResponse rather than under VersionData. Changes to one should be mirrored in the other.
    /// </summary>
    private void SaveTokensAndVersions(LoginResponse content)
    {
        if (_settingsService.GetSetting<bool>("RememberMe"))
        {
            _settingsService.SetSetting("RefreshToken", content.Refresh);
            _settingsService.SetSetting("Expiry",
                    GetTokenExpirationTime(content.Access).ToString("g", CultureInfo.InvariantCulture));
        }
        else
        {
            ClearAuthenticationSettings();
        }

        _settingsService.SetSetting("AccessToken", content.Access);
        _settingsService.SetSetting("OldestVersion", content.OldestVersion);
        _settingsService.SetSetting("LatestVersion", content.LatestVersion);
    }

    private void InvokeLoginFailed(string errorMessage)
    {
        LoginFailed?.Invoke(this, new LoginFailedEventArgs(errorMessage));
    }

    private bool IsValidRefreshToken(IDictionary<string, string>? tokenDictionary)
    {
        // The refresh token is judged by its own "exp" claim. The stored "Expiry" is the access
        // token's, which may have passed while the refresh token is still good.
        return tokenDictionary is not null
            && tokenDictionary.TryGetValue("RefreshToken", out var RefreshToken)
            && !RefreshToken.IsNullOrEmpty()
            && GetTokenExpirationTime(RefreshToken) > DateTime.Now;
    }

    private async ValueTask<IDictionary<string, string>?> RefreshValidToken(
        IDictionary<string, string>? tokenDictionary)
    {
        tokenDictionary.TryGetValue("AccessToken", out var AccessToken);
        tokenDictionary.TryGetValue("RefreshToken", out var RefreshToken);

        // "Expiry" is rewritten from the access token's claim, so a stale or hand-edited value in
        // the dictionary never survives this call.
        DateTime TokenExpiration = GetTokenExpirationTime(AccessToken);
        tokenDictionary["Expiry"] = TokenExpiration.ToString("g", CultureInfo.InvariantCulture);

        TimeSpan Difference = TokenExpiration - DateTime.Now;

        // A refresh is requested only within the window. Outside it, the existing tokens are
        // returned unchanged but LoggedIn is still raised.
        if (Difference.TotalMinutes < _tokenRefreshWindowInMinutes)
        {
            TokenRefreshRequest refreshRequest = new() { Refresh = RefreshToken };
            var refreshResult = await _usersService.TokenRefresh(refreshRequest);

            // On a failed refresh the old tokens are returned while the access token still
            // lives; once it has expired the refresh fails with null and no LoggedIn.
            if (refreshResult.IsSuccessStatusCode)
            {
                TokenRefreshResponse content = refreshResult.Content!;
                tokenDictionary["AccessToken"] = content.Access;
                tokenDictionary["RefreshToken"] = content.Refresh;
                TokenExpiration = GetTokenExpirationTime(content.Access);
                // The window is recomputed from the new token's lifetime, the same way as at
                // login.
                _tokenRefreshWindowInMinutes = ((TokenExpiration - DateTime.Now).TotalMinutes * .2);
                _settingsService.SetSetting<double>("TokenRefreshWindow", _tokenRefreshWindowInMinutes);
                tokenDictionary["Expiry"] = TokenExpiration.ToString("g", CultureInfo.InvariantCulture);

                SaveTokensAndVersions(content);
            }
            else if (Difference.TotalMinutes <= 0)
                return null;
        }

        LoggedIn?.Invoke(this, EventArgs.Empty);
        return tokenDictionary;
    }

    private bool TryRefreshFromUserSettings(out IDictionary<string, string>? refreshedTokens)
    {
        refreshedTokens = null;
        if (!_settingsService.GetSetting<bool>("RememberMe"))
            return false;

        string? accessToken = _settingsService.GetSetting<string>("AccessToken");
        string? refreshToken = _settingsService.GetSetting<string>("RefreshToken");
        string? expiry = _settingsService.GetSetting<string>("Expiry");

        if (string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(refreshToken) || string.IsNullOrEmpty(expiry))
            return false;

        // The same expiry rule as IsValidRefreshToken, applied to the persisted refresh token, so
        // an expired stored session is never revived.
        if (GetTokenExpirationTime(refreshToken!) <= DateTime.Now)
            return false;

        refreshedTokens = new Dictionary<string, string>(StringComparer.Ordinal)
        {
            ["AccessToken"] = accessToken!,
            ["RefreshToken"] = refreshToken!,
            ["Expiry"] = GetTokenExpirationTime(accessToken!).ToString("g", CultureInfo.InvariantCulture)
        };

        // LoggedIn is raised once, by RefreshValidToken, which the caller runs on these tokens.
        return true;
    }

    private void ClearAuthenticationSettings()
    {
        _settingsService.SetSetting("AccessToken", string.Empty);
        _settingsService.SetSetting("RefreshToken", string.Empty);
        _settingsService.SetSetting("Expiry", string.Empty);
    }

    /// <summary>
    /// Requests a password reset for the specified email.
    /// </summary>
    /// <param name="email">email to send a reset code to</param>
    /// <returns>The server's response to the reset request</returns>
    /// <exception cref="Exception">Thrown when password reset request fails with reason</exception>
    public async Task<PasswordResetResponse> RequestPasswordReset(string email)
    {
        var resetRequest = new PasswordResetRequest { Email = email };
        var response = await _usersService.RequestPasswordReset(resetRequest, CancellationToken.None);

        if (!response.IsSuccessStatusCode)
        {
            // Failures surface as a plain Exception carrying the reason phrase, unlike Login,
            // which reports through the LoginFailed event.
            throw new Exception($"Password reset request failed: {response.ReasonPhrase}");
        }

        return response.Content!;
    }

    /// <summary>
    /// Resets the password for a teldelia account using a reset token.
    /// </summary>
    /// <param name="newPassword">New password to set for the account</param>
    /// <param name="token">Reset token received via email</param>
    /// <returns>The server's response to the password reset</returns>
    /// <exception cref="Exception">Thrown when password reset fails with reason</exception>
    public async Task<ResetPasswordResponse> ResetPassword(string newPassword, string token)
    {
        var resetRequest = new ResetPasswordRequest
        {
            NewPassword = newPassword,
            Token = token
        };
        var response = await _usersService.ResetPassword(resetRequest, CancellationToken.None);


        if (!response.IsSuccessStatusCode)
        {
            throw new Exception($"Password reset failed: {response.ReasonPhrase}");
        }

        return response.Content!;
    }
}
