/*
 * Carries app-level actions: remembering recent folders, opening a folder in VS Code, checking for
 * a Git directory and switching between light, dark and system appearance. The three appearance
 * methods follow one order. They apply the theme through ApplicationThemeManager and record it in
 * TeldeLiaApp.currentTheme. They then set the window content's requested theme and repaint the
 * shell title bar, which reads that field. Last, UpdateTheme saves the theme. Setting changes go
 * through State as record copies carrying the cts token.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml.Media;

namespace TeldeLia.Controllers;

public partial class MainController : IDisposable
{
	private readonly IDispatcher? _dispatcher;
	private readonly IConfiguration _config;
	private readonly LocalSettingsService _localSettings;
	private readonly HttpMessageHandler _messageHandler;
	private readonly IStateWriter stateWriter;
	private readonly IStateReader stateReader;
	private readonly IStatePersistenceManager _persistence;
	/// <summary>
	/// Its token is handed to each model update made in this class.
	/// </summary>
	private readonly CancellationTokenSource cts = new CancellationTokenSource();

	public MainController(IDispatcher? dispatcher, IConfiguration configuration, LocalSettingsService localSettings,
		HttpMessageHandler messageHandler, IStateWriter stateWriter, IStateReader stateReader, IStatePersistenceManager persistence)
	{
		_dispatcher = dispatcher;

		_config = configuration;
		_localSettings = localSettings;
		_messageHandler = messageHandler;
		this.stateWriter = stateWriter;
		this.stateReader = stateReader;
		_persistence = persistence;
	}

	public async Task<bool> RepositoryAlreadyExists(string destPath)
	{
		return FileUtils.IsGitDirectory(destPath);
	}

	public void AddToRecentFolders(string folderPath)
	{
		// The state change is queued on the dispatcher; whether queuing succeeded is discarded.
		_ = _dispatcher.TryEnqueue(() =>
		{
			State.Change((model, state) => {
				var newList = ChangeCurrentListHelper.ChangeRecents(state.Current?.RecentFolders, folderPath);
				// A null Current is replaced by a new AppSettings, so the first recent folder can
				// be saved before any settings exist.
				model.Update(value =>
					value with {
						Current = (value.Current ?? new AppSettings()) with {
							RecentFolders = newList
						}
					}, ct: cts.Token);
			});
		});
	}

	public async Task StartCodeWithVsCodeAsync(string target, bool newWindow)
	{
		await Task.Factory.StartNew(() => VsCode.Open(folderPath: target, newWindow: newWindow));
	}

	public async Task ChangeToDarkAppearance() {
		ApplicationThemeManager.ChangeTheme(ApplicationTheme.Dark);
		// Must be set before SetToolBarThemes, which picks its colours from this field.
		TeldeLiaApp.currentTheme = ApplicationTheme.Dark;
		if (MainWindow is not null)
		{
			if (MainWindow.Content is FrameworkElement element)
			{
				element.RequestedTheme = ElementTheme.Dark;
			}
			if (MainWindow.Content is Shell shell) {
				shell.SetToolBarThemes();
			}
		}
		UpdateTheme();
	}

	public async Task ChangeToLightAppearance()
	{
		ApplicationThemeManager.ChangeTheme(ApplicationTheme.Light);
		TeldeLiaApp.currentTheme = ApplicationTheme.Light;
		if (MainWindow is not null)
		{
			if (MainWindow.Content is FrameworkElement element) {
				element.RequestedTheme = ElementTheme.Light;
			}
			if (MainWindow.Content is Shell shell)
			{
				shell.SetToolBarThemes();
			}
		}
		UpdateTheme();
    }

	private void UpdateTheme() {
		// Read into a local at call time, so the change saves this value even if the static field
		// changes before the lambda runs.
		var newTheme = TeldeLiaApp.currentTheme;
		State.Change((model, state) => {
			model.Update(value => value with {
				Current = (value.Current ?? new AppSettings()) with {
					Theme = newTheme
				}
			}, ct: cts.Token);
		});
	}

	public async Task ChangeToDefaultAppearance()
	{
		if (MainWindow == null) return;

		ApplicationThemeManager.ChangeToSystemTheme(MainWindow.Content);
		TeldeLiaApp.currentTheme = ApplicationThemeManager.currentTheme;
		// If no system theme was resolved, the element theme and saved setting stay unchanged
		// although currentTheme is now null.
		if (TeldeLiaApp.currentTheme == null) return;
		if (MainWindow is not null)
		{
			if (MainWindow.Content is FrameworkElement element)
			{
				element.RequestedTheme = TeldeLiaApp.currentTheme == ApplicationTheme.Light ?
					ElementTheme.Light : ElementTheme.Dark;
			}
			if (MainWindow.Content is Shell shell)
			{
				shell.SetToolBarThemes();
			}
		}
		UpdateTheme();
    }
}
