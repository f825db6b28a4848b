/*
 * Declares one native entry point imported from the Windows App Runtime library.
 */
namespace Microsoft.Windows.Foundation.UndockedRegFreeWinRTCS;

internal static class NativeMethods {
    /// <summary>
    /// ExactSpelling skips A/W name variants.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Microsoft.WindowsAppRuntime.dll", EntryPoint = "WindowsAppRuntime_EnsureIsLoaded", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    internal static extern int WindowsAppRuntime_EnsureIsLoaded();
}
