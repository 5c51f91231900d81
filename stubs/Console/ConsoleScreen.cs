// Stand-in for the phone's screen: the console. Runs the dispatcher loop on the main thread and the
// commands read from standard input.
using System;
using Windows.UI.Core;

namespace Stubs
{
    public static class ConsoleScreen
    {
        static volatile bool quit;

        public static void Run(Action start)
        {
            CoreDispatcher.Main.Attach();
            try
            {
                start();
                while (!quit)
                    CoreDispatcher.Main.RunPending(TimeSpan.FromMilliseconds(50));
            }
            finally
            {
                CoreDispatcher.Main.Detach();
            }
        }

        public static void Quit() => quit = true;
    }
}
