using System.Text.Json.Serialization;

namespace TeldeLia.Services.Endpoints;

/// <summary>
/// The backend's answer to a password reset request; Detail is its message.
/// </summary>
public class PasswordResetResponse
{
    [JsonPropertyName("detail")]
    public string Detail { get; set; }
}

public class ResetPasswordResponse
{
    [JsonPropertyName("detail")]
    public string Detail { get; set; }
}
