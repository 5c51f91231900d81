// Stand-in for System.Runtime.InteropServices.WindowsRuntime (the Windows Runtime interop of .NET
// on Windows): the app only names the namespace in a using.
namespace System.Runtime.InteropServices.WindowsRuntime
{
    public static class WindowsRuntimeBufferExtensions
    {
    }
}
