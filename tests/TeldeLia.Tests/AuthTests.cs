/*
 * Tests sign-in as the App's container wires it: logging in and out, a refused empty password, the
 * login dialog reached from MainModel, refreshing a stored session in a new container, and a
 * CC-mode send blocked by low credits. Most tests build their services with LLMTests.Start, which
 * gives each test a new XDG_DATA_HOME folder and points every base URL at one shared
 * StandInServer. A "restart" is simply another TestApp.Services() call, which works on the same
 * folder because the environment variable is still set. The AppDataFolder collection keeps these
 * tests from running in parallel with the other classes that change that process-wide variable.
 */
using Microsoft.Extensions.DependencyInjection;
using TeldeLia.Presentation;
using TeldeLia.Services;
using TeldeLia.Models;
using TeldeLia.Services.Interfaces;
using TeldeLia.StandIns;
using Uno.Extensions.Authentication;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;

namespace TeldeLia.Tests;

/// <summary>
/// Sign-in as the App wires it: IAuthenticationService over TeldeLiaAuthService, which calls the
/// backend stand-in through the Refit client.
/// </summary>
[Collection("AppDataFolder")]
public class AuthTests
{
	static Dictionary<string, string> Credentials(string password) => new() { ["Username"] = "a@b.c", ["Password"] = password };

	[Fact]
	public async Task Login_stores_the_tokens_and_logout_clears_them()
	{
		var services = LLMTests.Start();
		var settings = services.GetRequiredService<ISettingsService>();
		// RememberMe is turned on before signing in, so the token settings read back below belong
		// to a session the App keeps.
		settings.SetSetting("RememberMe", true);
		var teldeLia = services.GetRequiredService<TeldeLiaAuthService>();
		// Both handlers append to one list, so a single equality check proves each event fired
		// exactly once and in the order in, then out.
		var events = new List<string>();
		teldeLia.LoggedIn += (_, _) => events.Add("in");
		teldeLia.LoggedOut += (_, _) => events.Add("out");
		var auth = services.GetRequiredService<IAuthenticationService>();

		Assert.True(await auth.LoginAsync(null, Credentials("pw")));
		Assert.Equal(["in"], events);
		// A JWT is three base64url parts joined by dots (header, payload, signature), so three
		// pieces after Split('.') shows the stored access token has that shape.
		Assert.Equal(3, settings.GetSetting<string>("AccessToken").Split('.').Length);
		Assert.NotEmpty(settings.GetSetting<string>("RefreshToken"));

		Assert.True(await auth.LogoutAsync(null));
		Assert.Equal(["in", "out"], events);
		// The three settings are joined into one string and checked together. C# turns a null
		// operand into an empty string here, so the check passes whether a cleared setting reads
		// back as empty or as null.
		Assert.Empty(settings.GetSetting<string>("AccessToken") + settings.GetSetting<string>("RefreshToken") + settings.GetSetting<string>("Expiry"));
	}

	[Fact]
	public async Task An_empty_password_is_refused_with_the_backend_message_in_the_dialog()
	{
		var services = LLMTests.Start();
		var login = new LoginModel(services.GetRequiredService<IAuthenticationService>(), null, services.GetRequiredService<TeldeLiaAuthService>(), null);
		// Only the user name is set; the password is never set, which is the empty-password case
		// named by this test.
		await login.Username.SetAsync("a@b.c");

		Assert.False(await login.Login());
		// Awaiting an IState gives its Current value at once (see State.GetAwaiter), so this reads
		// whatever Login left in ErrorMessage.
		Assert.Equal("E-mail and password must not be empty.", await login.ErrorMessage);
	}

	[Fact]
	public async Task Account_Login_without_a_stored_session_reports_the_dialog_sign_in()
	{
		var navigator = new MainModelTests.AnsweringNavigator("Ok") { Chosen = true }; // the dialog's Login closes it with true
		var model = MainModelTests.Start(Directory.CreateTempSubdirectory().FullName, navigator);

		Assert.True(await model.HandleLogin());
	}

	[Fact]
	public async Task A_stored_session_inside_the_refresh_window_is_refreshed_at_start()
	{
		var services = LLMTests.Start();
		var settings = services.GetRequiredService<ISettingsService>();
		settings.SetSetting("RememberMe", true);
		await services.GetRequiredService<IAuthenticationService>().LoginAsync(null, Credentials("pw"));
		var access = settings.GetSetting<string>("AccessToken");
		// The token lives 60 minutes; a 120-minute window puts it inside.
		settings.SetSetting("TokenRefreshWindow", 120.0);

		// A new start on the same settings folder.
		var restarted = TestApp.Services();
		Assert.True(await restarted.GetRequiredService<IAuthenticationService>().RefreshAsync());
		// A different access token shows that RefreshAsync obtained a new token rather than
		// accepting the stored one.
		Assert.NotEqual(access, restarted.GetRequiredService<ISettingsService>().GetSetting<string>("AccessToken"));

		// The access token has expired (an hour later) while the refresh token lives on: refreshed.
		var expired = ExpiredAccessToken(restarted.GetRequiredService<ISettingsService>());
		restarted = TestApp.Services();
		Assert.True(await restarted.GetRequiredService<IAuthenticationService>().RefreshAsync());
		Assert.NotEqual(expired, restarted.GetRequiredService<ISettingsService>().GetSetting<string>("AccessToken"));

		// The same, but the backend refuses the refresh token (another server's): no session.
		ExpiredAccessToken(restarted.GetRequiredService<ISettingsService>());
		// The new URL is written through the restarted container's settings into the shared
		// folder, so the next TestApp.Services() reads it and sends the refresh to a second server
		// that never issued this refresh token.
		restarted.GetRequiredService<ISettingsService>().SetSetting("BackendBaseUrl", StandInServer.Start().Urls.First());
		Assert.False(await TestApp.Services().GetRequiredService<IAuthenticationService>().RefreshAsync());
	}

	/// <summary>
	/// Forges an access token whose exp lies 10 minutes in the past, stores it with a matching
	/// Expiry, and returns the token so the caller can check that a refresh replaced it.
	/// </summary>
	static string ExpiredAccessToken(ISettingsService settings)
	{
		// Encodes JSON as base64url without padding, the form JWT parts use; for example "{}"
		// gives "e30=" in base64, and trimming the '=' leaves "e30".
		static string Part(string json) => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		var expiry = DateTimeOffset.UtcNow.AddMinutes(-10);
		var token = $"{Part("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")}.{Part($"{{\"sub\":\"a@b.c\",\"type\":\"access\",\"exp\":{expiry.ToUnixTimeSeconds()}}}")}.x";
		settings.SetSetting("AccessToken", token);
		// Expiry is stored as local time in the invariant short date-and-time ("g") format, which
		// is the text form this test supplies for that setting.
		settings.SetSetting("Expiry", expiry.LocalDateTime.ToString("g", System.Globalization.CultureInfo.InvariantCulture));
		return token;
	}

	[Fact]
	public async Task Credits_too_low_block_a_CC_mode_send()
	{
		var navigator = new MainModelTests.AnsweringNavigator("Ok");
		var services = LLMTests.Start(s => s.AddSingleton<INavigator>(navigator));
		// A separate server with ccModeAllowance set to 1; both the backend URL and the CC-mode
		// response URL point at it, so this test's backend calls never reach the shared server.
		var backend = StandInServer.Start(ccModeAllowance: 1);
		var settings = services.GetRequiredService<ISettingsService>();
		settings.SetSetting("BackendBaseUrl", backend.Urls.First());
		settings.SetSetting("CCModeGetResponseUrl", backend.Urls.First() + "/users/get-response/");
		var root = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(root, "a.py"), "x = 1\n");
		settings.SetSetting("LocalRootPath", root);
		settings.SetSelectedLLMModel(TeldeLiaConfig.LLMs.Single(m => m.Code == "cc_mode"));
		await services.GetRequiredService<IAuthenticationService>().LoginAsync(null, Credentials("pw"));
		// State<bool>.Value(this, ...) makes a state owned by this test object that starts as
		// false; InlineDispatcher is the dispatcher handed to LoadFileTree here.
		await services.GetRequiredService<FileTreeService>().LoadFileTree(root, new TestApp.InlineDispatcher(), [], State<bool>.Value(this, () => false), true);
		// Ticking a.py gives the send a file to carry.
		services.GetRequiredService<SelectionService>().SelectFile(Path.Combine(root, "a.py"), true);
		var model = services.GetRequiredService<MainModel>();

		await model.HandleSendNormal();

		// Titles records one entry per message dialog, so this expects exactly one dialog, titled
		// "Insufficient Credits".
		Assert.Equal(["Insufficient Credits"], navigator.Titles);
		Assert.Contains("negative CC balance", await model.MessageBarMessage);
	}
}
