/*
 * Desktop entry point: it builds the Uno host that runs App on the X11 backend.
 */
using Uno.UI.Hosting;

namespace TeldeLia;

internal class Program
{
	[STAThread]
	public static void Main(string[] args)
	{
		UnoPlatformHostBuilder.Create()
			.App(() => new App())
			.UseX11()
			.Build()
			.Run();
	}
}
