using System.Text.Json.Serialization;

namespace TeldeLia.Services.Endpoints;

/// <summary>
/// Completes a password reset with the token from the reset e-mail.
/// </summary>
public class ResetPasswordRequest
{
    [JsonPropertyName("new_password")]
    public string NewPassword { get; set; }

    [JsonPropertyName("token")]
    public string Token { get; set; }
}
