/*
 * Sends a request the way MainModel builds one, through LLMService.GetResponse, for every model
 * code, with all base URLs pointed at one StandInServer. The tests also check the errors that come
 * back in ErrorMessage and two SuggestService parsers. Start is reused by the other test classes,
 * which makes this server the shared backend for them as well.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using TeldeLia.Models;
using TeldeLia.Services;
using TeldeLia.Services.Interfaces;
using TeldeLia.StandIns;

namespace TeldeLia.Tests;

/// <summary>
/// SEND as MainModel makes it: a system and a user turn with the ticked file, through
/// LLMService.GetResponse, with every base URL pointed at the stand-in servers.
/// </summary>
[Collection("AppDataFolder")]
public class LLMTests
{
	/// <summary>
	/// Port 0 lets the system pick a free port, and Urls.First() reads back the real address. Being
	/// static, the server is started once for the whole test run.
	/// </summary>
	internal static readonly string Url = StandInServer.Start("http://127.0.0.1:0").Urls.First();

	internal static IServiceProvider Start(Action<IServiceCollection> more = null)
	{
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
		var services = TestApp.Services(more);
		var settings = services.GetRequiredService<ISettingsService>();
		// Each provider's base URL carries the path prefix its client expects, all on the same
		// server.
		settings.SetSetting("OpenAiBaseUrl", Url + "/v1");
		settings.SetSetting("GroqBaseUrl", Url + "/openai/v1");
		settings.SetSetting("OpenRouterBaseUrl", Url + "/api/v1");
		settings.SetSetting("AnthropicBaseUrl", Url);
		settings.SetSetting("BackendBaseUrl", Url);
		settings.SetSetting("CCModeGetResponseUrl", Url + "/users/get-response/");
		// The key variables are process-wide, so every provider finds a key unless a test renames
		// the variable it reads.
		foreach (var key in new[] { "OPENAI_API_KEY", "ANTHROPIC_API_KEY", "GROQ_API_KEY", "OPENROUTER_API_KEY" })
			Environment.SetEnvironmentVariable(key, "test-key");
		return services;
	}

	/// <summary>
	/// No file is written at this path; the code reaches the model only inside the user message
	/// built by Send.
	/// </summary>
	static readonly string SentFile = Path.Combine(Directory.CreateTempSubdirectory().FullName, "a.py");

	static (LLMService, ISettingsService) StartProject(IServiceProvider services, string code)
	{
		var settings = services.GetRequiredService<ISettingsService>();
		settings.SetSetting("LocalRootPath", Path.GetDirectoryName(SentFile));
		settings.SetSelectedLLMModel(TeldeLiaConfig.LLMs.Single(m => m.Code == code));
		var llm = services.GetRequiredService<LLMService>();
		llm.OnClearWorkspace += () => { };
		return (llm, settings);
	}

	/// <summary>
	/// The file's text is wrapped in "*Begin file: path*" and "*End of file: path*" lines, and the
	/// expected change names this path.
	/// </summary>
	static LLMConversation[] Send(string request) =>
	[
		new("system", "You are a programmer."),
		new("user", $"{request}\n*Begin file: {SentFile}*\nx = 1\nprint(x)\n*End of file: {SentFile}*\n"),
	];

	[Theory]
	[InlineData("cc_mode")]
	[InlineData("api_openai")]
	[InlineData("api_openaipreview")]
	[InlineData("api_openaistructured")]
	[InlineData("api_anthropic")]
	[InlineData("api_groq")]
	[InlineData("api_openrouter")]
	public async Task Send_reaches_each_provider_and_returns_its_change_or_reply(string code)
	{
		var services = Start();
		// CC mode goes through the backend, which needs a signed-in session first.
		if (code == "cc_mode")
			await services.GetRequiredService<TeldeLiaAuthService>().Login(new Dictionary<string, string> { ["Username"] = "a@b.c", ["Password"] = "pw" }, default);
		var (llm, _) = StartProject(services, code);

		var result = await llm.GetResponse(Send("replace \"x = 1\" with \"x = 2\""));

		Assert.Null(result.ErrorMessage);
		if (code == "api_openaipreview")
			Assert.Contains($"Received 1 file(s): {SentFile}", Assert.Single(result.Conversation, c => c.Role == "assistant").Content);
		else
		{
			var change = Assert.Single(result.CodeChanges);
			Assert.Equal((SentFile, "x = 1", "x = 2"), (change.FileName, change.OldCode, change.NewCode));
		}
	}

	[Fact]
	public async Task A_missing_key_and_a_provider_error_come_back_as_ErrorMessage()
	{
		var services = Start();
		var (llm, settings) = StartProject(services, "api_groq");
		// The key is read from an environment variable with this name, which is never set, so the
		// error message names it.
		settings.SetSetting("GroqKeyName", "TELDELIA_NO_SUCH_KEY");
		var cleared = 0;
		llm.OnClearWorkspace += () => cleared++;

		var noKey = await llm.GetResponse(Send("hello"));
		Assert.Equal(string.Format(LLMBase.API_KEY_NOT_FOUND_MESSAGE, "TELDELIA_NO_SUCH_KEY"), noKey.ErrorMessage);

		// CC mode without signing in: the backend refuses the call.
		settings.SetSelectedLLMModel(TeldeLiaConfig.LLMs.Single(m => m.Code == "cc_mode"));
		var refused = await llm.GetResponse(Send("hello"));
		Assert.Contains("Authentication credentials were not provided", refused.ErrorMessage);
		// OnClearWorkspace was raised once for each of the two failed calls.
		Assert.Equal(2, cleared);
	}

	[Fact]
	public void Suggestion_lines_keep_hyphenated_paths()
	{
		// Expected: paths inside * or ** markers are kept with their hyphens, text after " - " or
		// ":" is dropped, the "plain - line" line yields nothing, and each path comes back with
		// this system's separator.
		var files = new SuggestService(null).ParseSuggestionResponse("Files:\n*src/my-file.js* - holds the parser\n*lib/util.py*\nplain - line\n* **docs/read-me.md**: I will add this file\n");
		Assert.Equal([Path.Combine("src", "my-file.js"), Path.Combine("lib", "util.py"), Path.Combine("docs", "read-me.md")], files);
	}

	[Fact]
	public void Functions_whose_names_begin_like_a_type_are_extracted()
	{
		// setValue and mapName begin with set and map, as std::set and std::map do; both must
		// still be found as functions.
		var functions = new SuggestService(null).ExtractFunctions("a.cpp", "void setValue(int v) {\n  x = v;\n}\nstd::string mapName(int i) {\n  return names[i];\n}\n");
		Assert.Equal(["setValue", "mapName"], functions);
	}
}
