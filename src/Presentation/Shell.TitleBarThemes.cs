/*
 * Paints the shell's custom title bar and its caption buttons with one of two fixed grey palettes,
 * each giving separate colours for the active, inactive, hover and pressed states.
 */
using TeldeLia.Controllers;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml.Media;

namespace TeldeLia.Presentation;

public sealed partial class Shell
{
	/// <summary>
	/// Paints every title bar and caption button state from TeldeLiaApp.currentTheme, so set that
	/// field before calling this or the bar keeps the previous theme's colours.
	/// </summary>
	public void SetToolBarThemes() {
		var titleBar = this.CustomTitleBar;

		// Any theme other than Light, including a null one, falls through to the dark palette.
		if (TeldeLiaApp.currentTheme == ApplicationTheme.Light) {
			// Light palette, all fully opaque: a near-white 248 grey bar with 70 grey text;
			// inactive windows get a barely darker 247 bar and much paler 207 text so the title
			// fades.
			titleBar.BackgroundColor = Windows.UI.Color.FromArgb(255, 248, 248, 248);
			titleBar.ForegroundColor = Windows.UI.Color.FromArgb(255, 70, 70, 70);
			titleBar.InactiveBackgroundColor = Windows.UI.Color.FromArgb(255, 247, 247, 247);
			titleBar.InactiveForegroundColor = Windows.UI.Color.FromArgb(255, 207, 207, 207);
			// Buttons at rest reuse the bar's own colours so they blend into it.
			titleBar.ButtonBackgroundColor = Windows.UI.Color.FromArgb(255, 248, 248, 248);
			titleBar.ButtonForegroundColor = Windows.UI.Color.FromArgb(255, 70, 70, 70);
			titleBar.ButtonInactiveBackgroundColor = Windows.UI.Color.FromArgb(255, 247, 247, 247);
			titleBar.ButtonInactiveForegroundColor = Windows.UI.Color.FromArgb(255, 207, 207, 207);
			// Hover darkens the button to 242 and pressing to 227 for visible feedback.
			titleBar.ButtonHoverBackgroundColor = Windows.UI.Color.FromArgb(255, 242, 242, 242);
			titleBar.ButtonHoverForegroundColor = Windows.UI.Color.FromArgb(255, 70, 70, 70);
			titleBar.ButtonPressedBackgroundColor = Windows.UI.Color.FromArgb(255, 227, 227, 227);
			titleBar.ButtonPressedForegroundColor = Windows.UI.Color.FromArgb(255, 70, 70, 70);
		}
		else {
			// Dark palette mirrors the light one: a 47 grey bar with 199 text; inactive lifts the
			// bar to 51 and dims text to 69, hover lightens to 56 and pressed to 89.
			titleBar.BackgroundColor = Windows.UI.Color.FromArgb(255, 47, 47, 47);
			titleBar.ForegroundColor = Windows.UI.Color.FromArgb(255, 199, 199, 199);
			titleBar.InactiveBackgroundColor = Windows.UI.Color.FromArgb(255, 51, 51, 51);
			titleBar.InactiveForegroundColor = Windows.UI.Color.FromArgb(255, 69, 69, 69);
			titleBar.ButtonBackgroundColor = Windows.UI.Color.FromArgb(255, 47, 47, 47);
			titleBar.ButtonForegroundColor = Windows.UI.Color.FromArgb(255, 199, 199, 199);
			titleBar.ButtonInactiveBackgroundColor = Windows.UI.Color.FromArgb(255, 51, 51, 51);
			titleBar.ButtonInactiveForegroundColor = Windows.UI.Color.FromArgb(255, 69, 69, 69);
			titleBar.ButtonHoverBackgroundColor = Windows.UI.Color.FromArgb(255, 56, 56, 56);
			titleBar.ButtonHoverForegroundColor = Windows.UI.Color.FromArgb(255, 199, 199, 199);
			titleBar.ButtonPressedBackgroundColor = Windows.UI.Color.FromArgb(255, 89, 89, 89);
			titleBar.ButtonPressedForegroundColor = Windows.UI.Color.FromArgb(255, 199, 199, 199);
		}
	}
}
