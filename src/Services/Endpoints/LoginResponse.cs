/*
 * Login reply carrying the refresh and access tokens, the oldest and latest app versions, and the
 * token lifetime in days, mapped from snake_case JSON keys.
 */
using System.Text.Json.Serialization;

namespace TeldeLia.Services.Endpoints;

public class LoginResponse
{
    [JsonPropertyName("refresh")]
    public string Refresh { get; set; }

    [JsonPropertyName("access")]
    public string Access { get; set; }

    [JsonPropertyName("oldest_version")]
    public string OldestVersion { get; set; }

    [JsonPropertyName("latest_version")]
    public string LatestVersion { get; set; }

    [JsonPropertyName("token_expiry_days")]
    public int TokenExpiryDays { get; set; }
}
