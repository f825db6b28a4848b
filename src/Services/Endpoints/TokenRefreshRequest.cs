/*
 * JSON body sending the refresh token to obtain new tokens.
 */
using System.Text.Json.Serialization;

namespace TeldeLia.Services.Endpoints;

public class TokenRefreshRequest
{
    [JsonPropertyName("refresh")]
    public string Refresh { get; set; }
}
