/*
 * Token refresh reply with new access and refresh tokens, plus a nested version_data object
 * holding the oldest and latest versions and token lifetime in days, the same fields a login reply
 * has at top level.
 */
using System.Text.Json.Serialization;

namespace TeldeLia.Services.Endpoints;

public class TokenRefreshVersionData
{
    [JsonPropertyName("oldest_version")]
    public string OldestVersion { get; set; }

    [JsonPropertyName("latest_version")]
    public string LatestVersion { get; set; }

    [JsonPropertyName("token_expiry_days")]
    public int TokenExpiryDays { get; set; }
}

public class TokenRefreshResponse
{
    [JsonPropertyName("access")]
    public string Access { get; set; }

    [JsonPropertyName("refresh")]
    public string Refresh { get; set; }

    [JsonPropertyName("version_data")]
    public TokenRefreshVersionData VersionData { get; set; }
}
