/*
 * Returns the menu navigation settings stored under the "menu" key, or a new default when
 * WorkspaceSettingsPath is null.
 */
namespace TeldeLia.Controllers;

public partial class MainController
{
	private async Task<MenuNavigationSettings?> DeserializeMenuSettings(CancellationToken ct)
	{
		if (WorkspaceSettingsPath == null)
			return new MenuNavigationSettings();

		var menuSettings = await _localSettings.GetStatePropertyAsync<MenuNavigationSettings>("menu", ct);
		if (menuSettings != null)
		{
			var regenerateSettings = false;
			if (TeldeLiaApp.isMacCatalyst)
			{
				if (menuSettings.Items == null)
				{
					regenerateSettings = true;
				}
				else
				{
					// On Mac Catalyst the stored settings count as stale unless the first item's
					// tree has core type TeldeLia.Presentation.MainMenuBase; an empty Items list
					// also fails this check.
					if (menuSettings.Items.ElementAtOrDefault(0) is not { Tree: { CoreType: "TeldeLia.Presentation.MainMenuBase" } })
					{
						regenerateSettings = true;
					}
				}
			}

			if (!regenerateSettings)
			{
				return menuSettings;
			}
		}

		menuSettings = TeldeLiaApp.isMacCatalyst
			? null
			: null;

		await _localSettings.SetStateAsync(menuSettings, "menu", ct);
		return menuSettings;
	}
}
