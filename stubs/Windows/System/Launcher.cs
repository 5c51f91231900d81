// Stand-in for Windows.System.Launcher (UWP): the address the app would open in the browser is
// printed on the console.
using System;
using System.Threading.Tasks;

namespace Windows.System
{
    public static class Launcher
    {
        /// <summary>
        /// Prints `[launch] ADDRESS`; true, as when the browser opened it.
        /// </summary>
        public static Task<bool> LaunchUriAsync(Uri uri)
        {
            Console.WriteLine("[launch] " + uri.AbsoluteUri);
            return Task.FromResult(true);
        }
    }
}
