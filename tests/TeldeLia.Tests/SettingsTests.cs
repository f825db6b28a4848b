/*
 * Checks that SettingsService saves typed settings and the selected model to appsettings.json,
 * reloads them in a new instance, gives defaults for unset keys and refuses unknown keys and
 * values of the wrong type. Each test builds its service after pointing XDG_DATA_HOME at its own
 * folder.
 */
using TeldeLia.Models;
using TeldeLia.Services;

namespace TeldeLia.Tests;

/// <summary>
/// SettingsService keeps appsettings.json under LocalApplicationData, which .NET takes from
/// XDG_DATA_HOME on Linux; tests that move that folder share this collection so they do not overlap.
/// </summary>
[Collection("AppDataFolder")]
public class SettingsTests
{
	static SettingsService StartSettings(string dataHome)
	{
		// Set before construction, so the new service resolves LocalApplicationData to dataHome.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
		return new SettingsService();
	}

	static string NewDataHome() => Directory.CreateTempSubdirectory().FullName;

	[Fact]
	public void Settings_and_the_selected_model_survive_a_restart()
	{
		var dataHome = NewDataHome();
		var settings = StartSettings(dataHome);
		// Uses an entry of TeldeLiaConfig.LLMs, so the reloaded model can be compared with it.
		var model = TeldeLiaConfig.LLMs[1];
		settings.SetSetting("LocalRootPath", "/tmp/project");
		settings.SetSetting("FontSize", 18);
		settings.SetSetting("LLMTemperature", 0.7);
		settings.SetSetting("RememberMe", true);
		settings.SetSelectedLLMModel(model);

		Assert.True(File.Exists(Path.Combine(dataHome, "TeldeLia", "appsettings.json")));
		// A second instance on the same folder plays the restart.
		var reloaded = StartSettings(dataHome);
		Assert.Equal("/tmp/project", reloaded.GetSetting<string>("LocalRootPath"));
		Assert.Equal(18, reloaded.GetSetting<int>("FontSize"));
		// 0.7 comes back as exactly the same double.
		Assert.Equal(0.7, reloaded.GetSetting<double>("LLMTemperature"));
		Assert.True(reloaded.GetSetting<bool>("RememberMe"));
		Assert.Equal(model, reloaded.GetSelectedLLMModel());
	}

	[Fact]
	public void Unset_keys_give_defaults_of_their_own_type()
	{
		var settings = StartSettings(NewDataHome());
		Assert.Null(settings.GetSelectedLLMModel());
		// An unset string setting gives its own default, here an empty JSON array.
		Assert.Equal("[]", settings.GetSetting<string>("ExpandedFolders"));
		Assert.Equal("OPENAI_API_KEY", settings.GetSetting<string>("OpenAiKeyName"));
		Assert.False(settings.GetSetting<bool>("UseAnthropicAPI"));
		// Every definition's default is an instance of its declared type.
		Assert.All(Settings.Definitions, d => Assert.IsType(d.Value.ValueType, d.Value.DefaultValue));
	}

	[Fact]
	public void Unknown_keys_and_values_of_the_wrong_type_are_refused()
	{
		var settings = StartSettings(NewDataHome());
		Assert.Throws<ArgumentException>(() => settings.GetSetting<string>("NoSuchKey"));
		// 12.5 is a double and FontSize is an int, so it is refused rather than truncated.
		Assert.Throws<ArgumentException>(() => settings.SetSetting("FontSize", 12.5));
		Assert.Throws<ArgumentException>(() => settings.SetSetting<string>("LocalRootPath", null));
		// Reading an int setting as double is not converted; it throws.
		Assert.Throws<InvalidCastException>(() => settings.GetSetting<double>("FontSize"));
		// The refused writes left FontSize at its default of 14.
		Assert.Equal(14, settings.GetSetting<int>("FontSize"));
	}
}
