/*
 * Starts the program: it builds the dependency-injection host, restores and records the window's
 * size, puts MainPage with its bindable model into the shell, and stores any unhandled exception
 * in settings. OnLaunched creates MainWindow before it builds Host, because the IDispatcher and
 * INavigator registrations read MainWindow only when they are first resolved. Every service is a
 * singleton. Each LLM provider is a keyed ILLMModel whose key equals one LLMModel.Code.
 * RecordCrash goes through Host, so a crash before OnLaunched builds it leaves nothing behind.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.UI.Windowing;
using Refit;
using Serilog;
using Serilog.Events;
using TeldeLia.Models;
using TeldeLia.Presentation;
using TeldeLia.Services;
using TeldeLia.Services.Endpoints;
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.LLMs;
using TeldeLia.Services.Paths;
using Uno.Extensions;
using Uno.Extensions.Authentication;
using Uno.Extensions.Navigation;

namespace TeldeLia;

public partial class App : Application
{
	/// <summary>
	/// Set once in OnLaunched and static, so that service factories in ConfigureServices and
	/// UpdateMainWindowTitle can reach it.
	/// </summary>
	public static Window MainWindow { get; private set; }

	/// <summary>
	/// Null until OnLaunched builds it; RecordCrash checks for that.
	/// </summary>
	public static IHost Host { get; private set; }

	public App()
	{
		InitializeComponent();
		// Kept for the next start, which reports it (MainModel.HandlePreviousCrash).
		UnhandledException += (_, e) => RecordCrash(e.Exception);
		AppDomain.CurrentDomain.UnhandledException += (_, e) => RecordCrash(e.ExceptionObject as Exception);
	}

	private static void RecordCrash(Exception ex)
	{
		// Nothing is stored for a null exception, such as an ExceptionObject that is not an
		// Exception, or while the host or its settings service is not available.
		if (ex is null || Host?.Services.GetService<ISettingsService>() is not { } settings)
			return;
		// The exception is stored as ErrorLogData JSON, the backend's error report shape, with its
		// type name, message and stack trace.
		settings.SetSetting("LastUnhandledException", System.Text.Json.JsonSerializer.Serialize(new ErrorLogData { error_type = ex.GetType().FullName, error_message = ex.Message, stack_trace = ex.StackTrace }));
		settings.SetSetting("LastExitWasError", true);
	}

	protected override void OnLaunched(LaunchActivatedEventArgs args)
	{
		MainWindow = new Window();
		// The log level is read from the settings service when the logger is created, so that
		// service must be registered in ConfigureServices.
		Host = Microsoft.Extensions.Hosting.Host.CreateDefaultBuilder()
			.ConfigureServices(ConfigureServices)
			// The program's log file in <application data folder>/Logs: every level, or only errors when LoggingErrors is on.
			.UseSerilog((_, services, log) => log
				.MinimumLevel.Is(services.GetRequiredService<ISettingsService>().GetSetting<bool>("LoggingErrors") ? LogEventLevel.Error : LogEventLevel.Verbose)
				.WriteTo.File(Path.Combine(FilePaths.GetApplicationDataFolder(), "Logs", "TeldeLia.log")))
			.Build();

		// The window opens at the size it had, or maximized as it was, when last closed;
		// its size is stored before MainPage's close guard can end the program.
		var settings = Host.Services.GetRequiredService<ISettingsService>();
		MainWindow.AppWindow.Resize(new(settings.GetSetting<int>("AppStartWidth"), settings.GetSetting<int>("AppStartHeight")));
		// A presenter that is not an OverlappedPresenter makes the cast null, so nothing is
		// maximized.
		if (settings.GetSetting<bool>("IsWindowMaximized")) (MainWindow.AppWindow.Presenter as OverlappedPresenter)?.Maximize();
		MainWindow.AppWindow.Closing += (window, _) =>
		{
			// A non-overlapped presenter gives null, which does not equal Maximized, so false is
			// stored.
			settings.SetSetting("IsWindowMaximized", (window.Presenter as OverlappedPresenter)?.State == OverlappedPresenterState.Maximized);
			settings.SetSetting("AppStartWidth", window.Size.Width);
			settings.SetSetting("AppStartHeight", window.Size.Height);
		};

		var shell = new TeldeLiaShell();
		MainWindow.Content = shell;
		// Resolving BindableMainModel here also creates MainModel and the singletons it depends
		// on.
		shell.ContentControl.Content = new MainPage { DataContext = Host.Services.GetRequiredService<BindableMainModel>() };
		UpdateMainWindowTitle(settings.GetSetting<string>("LocalRootPath"));
		MainWindow.Activate();
	}

	/// <summary>
	/// Singletons are created on first resolution, not here, so registration order does not decide
	/// creation order.
	/// </summary>
	internal static void ConfigureServices(HostBuilderContext context, IServiceCollection services)
	{
		services.AddSingleton<ISettingsService, SettingsService>();
		services.AddHttpClient();
		// The token getter reads AccessToken on each call, so a new token takes effect without
		// rebuilding the client; BaseAddress comes from BackendBaseUrl when the HttpClient is
		// configured.
		services.AddRefitGeneratedClient<IUsersEndpoint>(sp => new RefitSettings
			{
				AuthorizationHeaderValueGetter = (_, _) => ValueTask.FromResult(sp.GetRequiredService<ISettingsService>().GetSetting<string>("AccessToken"))
			})
			.ConfigureHttpClient((sp, client) => client.BaseAddress = new Uri(sp.GetRequiredService<ISettingsService>().GetSetting<string>("BackendBaseUrl")));
		services.AddSingleton<TeldeLiaAuthService>();
		services.AddSingleton<ITokenCache, TokenCache>();
		services.AddSingleton<IAuthenticationService>(sp =>
		{
			var teldeLia = sp.GetRequiredService<TeldeLiaAuthService>();
			// The login, refresh and logout steps are TeldeLiaAuthService methods handed in as
			// delegates, next to the shared token cache.
			return new AuthenticationService(sp.GetRequiredService<ITokenCache>(), teldeLia.Login, teldeLia.Refresh, teldeLia.Logout);
		});
		services.AddSingleton<ErrorLogService>();
		services.AddSingleton<LLMStatsService>();
		services.AddSingleton<LLMService>();
		services.AddSingleton<SuggestService>();
		services.AddSingleton<IPreparationService, PreparationService>();
		// These keys are the Code values in TeldeLiaConfig.LLMs, so a model entry picks its
		// provider by key.
		services.AddKeyedSingleton<ILLMModel, LLMCCMode>("cc_mode");
		services.AddKeyedSingleton<ILLMModel, LLMOpenAI>("api_openai");
		services.AddKeyedSingleton<ILLMModel, LLMOpenAIpreview>("api_openaipreview");
		services.AddKeyedSingleton<ILLMModel, LLMOpenAIStructuredOutput>("api_openaistructured");
		services.AddKeyedSingleton<ILLMModel, LLMAnthropic>("api_anthropic");
		services.AddKeyedSingleton<ILLMModel, LLMGroq>("api_groq");
		services.AddKeyedSingleton<ILLMModel, LLMOpenRouter>("api_openrouter");
		// MainWindow is already set when this runs, because OnLaunched assigns it before it builds
		// the host.
		services.AddSingleton<IDispatcher>(_ => new Dispatcher(MainWindow));
		services.AddSingleton<IndexService>();
		services.AddSingleton<FileTreeService>();
		services.AddSingleton<SelectionService>();
		services.AddSingleton<SearchService>();
		services.AddSingleton<FileSystemService>();
		services.AddSingleton<CompileService>();
		services.AddSingleton<IProjectHandlerFactory, ProjectHandlerFactory>();
		services.AddSingleton<RunService>();
		services.AddSingleton<CodeChangeService>();
		services.AddSingleton<DiffService>();
		services.AddSingleton<ReportService>();
		services.AddSingleton<MainModel>();
		services.AddSingleton<BindableMainModel>();
		// Which dialog shows which view model, and the bindable it gets as DataContext.
		services.AddSingleton<INavigator>(sp => new Navigator(sp, () => MainWindow)
			.Register<UserSettingsDialog, UserSettingsDialogModel>(m => new BindableUserSettingsDialogModel(m))
			.Register<RestoreVersionDialog, RestoreVersionDialogModel>(m => new BindableRestoreVersionDialogModel(m))
			.Register<LoginDialog, LoginModel>(m => new BindableLoginModel(m)));
	}

	public static void UpdateMainWindowTitle(string projectPath)
	{
		// Example: "C:\proj" gives "TeldeLia - C:\proj"; null or "" gives just "TeldeLia".
		MainWindow.Title = string.IsNullOrEmpty(projectPath) ? "TeldeLia" : $"TeldeLia - {projectPath}";
	}
}
