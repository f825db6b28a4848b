using Refit;
using TeldeLia.Models;

namespace TeldeLia.Services.Endpoints;

/// <summary>
/// The TeldeLia backend's users API, under the BackendBaseUrl setting. Calls marked with the
/// Authorization header send the stored access token.
/// </summary>
public interface IUsersEndpoint
{
    [Post("/users/login")]
    Task<ApiResponse<LoginResponse>> Login([Body] LoginRequest request, CancellationToken cancellationToken);

    [Post("/users/token-refresh")]
    Task<ApiResponse<TokenRefreshResponse>> TokenRefresh([Body] TokenRefreshRequest request);

    [Post("/users/password-reset-request")]
    Task<ApiResponse<PasswordResetResponse>> RequestPasswordReset([Body] PasswordResetRequest request, CancellationToken cancellationToken);

    [Post("/users/password-reset")]
    Task<ApiResponse<ResetPasswordResponse>> ResetPassword([Body] ResetPasswordRequest request, CancellationToken cancellationToken);

    [Post("/users/count-transaction")]
    [Headers("Authorization: Bearer")]
    Task<IApiResponse> CountTransaction([Body] CountTransactionRequest request, CancellationToken cancellationToken);

    [Post("/users/log-error")]
    Task<IApiResponse> LogError([Body] ErrorLogData logData, CancellationToken cancellationToken);

    [Get("/users/info")]
    [Headers("Authorization: Bearer")]
    Task<ApiResponse<UserInfoResponse>> GetUserInfo(CancellationToken cancellationToken);
}
