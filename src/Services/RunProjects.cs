/*
 * Picks a runner by file extension and runs a file through it. ProjectHandlerFactory maps .py,
 * .js, .java, .html and .bat, in any case, to a handler built through ActivatorUtilities. The
 * handler's other constructor arguments come from the service provider, while the settings service
 * is passed in, and any other extension throws ArgumentException. HandleProject first asks the
 * subclass whether its tool is available and, if not, throws using NotAvailableMessage; otherwise
 * it hands both paths to RunFile.
 */
using TeldeLia.Services.Interfaces;
using TeldeLia.Services.File;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using Uno;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using Windows.System;

namespace TeldeLia.Services;

public interface IProjectHandlerFactory
{
    BaseProjectHandler CreateHandler(string fileExtension, ISettingsService settingsService);
}

public abstract class BaseProjectHandler
{
    protected readonly ILogger<BaseProjectHandler> _logger;
    protected readonly ISettingsService _settingsService;

    /// <summary>
    /// Completes the sentence "First, please ..." in HandleProject's exception, which adds its own
    /// closing period.
    /// </summary>
    protected abstract string NotAvailableMessage { get; }

    protected BaseProjectHandler(ISettingsService settingsService)
    {
        _settingsService = settingsService;
    }

    public async Task HandleProject(string filePath, string projectPath)
    {
        if (!IsAvailable())
        {
            throw new Exception("You are almost ready to run your app!  First, please " + NotAvailableMessage + ".");
        }

        await RunFile(filePath, projectPath);
    }

    protected abstract Task RunFile(string filePath, string projectPath);

    protected abstract bool IsAvailable();
}

public class ProjectHandlerFactory : IProjectHandlerFactory
{
    private readonly IServiceProvider _serviceProvider;

    public ProjectHandlerFactory(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public BaseProjectHandler CreateHandler(string fileExtension, ISettingsService settingsService)
    {
        return fileExtension.ToLowerInvariant() switch
        {
            ".py" => ActivatorUtilities.CreateInstance<PythonProjectHandler>(_serviceProvider, settingsService),
            ".js" => ActivatorUtilities.CreateInstance<NodeProjectHandler>(_serviceProvider, settingsService),
            ".java" => ActivatorUtilities.CreateInstance<JavaProjectHandler>(_serviceProvider, settingsService),
            ".html" => ActivatorUtilities.CreateInstance<HtmlProjectHandler>(_serviceProvider, settingsService),
            ".bat" => ActivatorUtilities.CreateInstance<BatProjectHandler>(_serviceProvider, settingsService),
            _ => throw new ArgumentException($"Unsupported file extension: {fileExtension}")
        };
    }
}
