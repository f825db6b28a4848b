/*
 * JSON body carrying the email address for a password reset.
 */
using System.Text.Json.Serialization;

namespace TeldeLia.Services.Endpoints;

public class PasswordResetRequest
{
    [JsonPropertyName("email")]
    public string Email { get; set; }
}
