/*
 * Sends ErrorLogData to the backend through the users endpoint and reports success as a bool,
 * logging failures locally instead of throwing.
 */
using TeldeLia.Models;
using TeldeLia.Services.Endpoints;
using Microsoft.Extensions.Logging;

namespace TeldeLia.Services;

public class ErrorLogService
{
    private readonly IUsersEndpoint _usersEndpoint;
    private readonly ILogger<ErrorLogService> _logger;

    public ErrorLogService(IUsersEndpoint usersEndpoint, ILogger<ErrorLogService> logger)
    {
        _usersEndpoint = usersEndpoint;
        _logger = logger;
    }

    public async Task<bool> LogError(ErrorLogData logData, string additionalInfo = "")
    {
        try
        {
            // A non-success status and any exception both return false; no cancellation is
            // possible.
            var response = await _usersEndpoint.LogError(logData, CancellationToken.None);
            if (!response.IsSuccessStatusCode)
            {
                _logger.LogWarning("Failed to send error to backend: {StatusCode}", response.StatusCode);
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to log error to backend service");
            return false;
        }
    }
}
