using CommunityToolkit.WinUI;

namespace TeldeLia.Presentation;

[Bindable]
public partial record MainModel(
	IServiceProvider Services,
	IStringLocalizer Localizer,
	IOptions<AppConfig> AppInfo,
	IMainController? MainController,
	IRouteNotifier RouteNotifier)
{
	
}
