// Replacement for Uno.Extensions.Authentication (not served here): an IAuthenticationService over the
// login, refresh and logout delegates the App hands it (TeldeLiaAuthService's), keeping the tokens
// in an ITokenCache.
namespace Uno.Extensions.Authentication;

public interface ITokenCache
{
	/// <summary>
	/// Tokens are one in-memory dictionary here, read and replaced directly, unlike Uno's
	/// ITokenCache, which works through async get, save and clear methods.
	/// </summary>
	IDictionary<string, string> Tokens { get; set; }
}

public sealed class TokenCache : ITokenCache
{
	public IDictionary<string, string> Tokens { get; set; } = new Dictionary<string, string>();
}

public interface IAuthenticationService
{
	ValueTask<bool> LoginAsync(IDispatcher dispatcher, IDictionary<string, string> credentials = null, CancellationToken cancellationToken = default);

	ValueTask<bool> RefreshAsync(CancellationToken cancellationToken = default);

	ValueTask<bool> LogoutAsync(IDispatcher dispatcher, CancellationToken cancellationToken = default);
}

public sealed class AuthenticationService(
	ITokenCache tokenCache,
	Func<IDictionary<string, string>, CancellationToken, Task<IDictionary<string, string>>> login,
	Func<IDictionary<string, string>, ValueTask<IDictionary<string, string>>> refresh,
	Func<IDictionary<string, string>, ValueTask<bool>> logout) : IAuthenticationService
{
	public async ValueTask<bool> LoginAsync(IDispatcher dispatcher, IDictionary<string, string> credentials = null, CancellationToken cancellationToken = default)
		=> Keep(await login(credentials, cancellationToken));

	public async ValueTask<bool> RefreshAsync(CancellationToken cancellationToken = default)
		=> Keep(await refresh(tokenCache.Tokens));

	public async ValueTask<bool> LogoutAsync(IDispatcher dispatcher, CancellationToken cancellationToken = default)
	{
		var loggedOut = await logout(tokenCache.Tokens);
		tokenCache.Tokens = new Dictionary<string, string>();
		return loggedOut;
	}

	private bool Keep(IDictionary<string, string> tokens)
	{
		if (tokens is null)
			return false;
		tokenCache.Tokens = tokens;
		return true;
	}
}
