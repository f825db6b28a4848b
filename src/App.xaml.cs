using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using TeldeLia.Presentation;
using TeldeLia.Services;
using TeldeLia.Services.Interfaces;
using Uno.Extensions;

namespace TeldeLia;

public partial class App : Application
{
	public static Window MainWindow { get; private set; }

	public static IHost Host { get; private set; }

	public App()
	{
		InitializeComponent();
	}

	protected override void OnLaunched(LaunchActivatedEventArgs args)
	{
		MainWindow = new Window();
		Host = Microsoft.Extensions.Hosting.Host.CreateDefaultBuilder()
			.ConfigureServices(ConfigureServices)
			.Build();

		var shell = new TeldeLiaShell();
		MainWindow.Content = shell;
		UpdateMainWindowTitle(string.Empty);
		MainWindow.Activate();
	}

	internal static void ConfigureServices(HostBuilderContext context, IServiceCollection services)
	{
		services.AddSingleton<ISettingsService, SettingsService>();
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
	}

	public static void UpdateMainWindowTitle(string projectPath)
	{
		MainWindow.Title = string.IsNullOrEmpty(projectPath) ? "TeldeLia" : $"TeldeLia - {projectPath}";
	}
}
