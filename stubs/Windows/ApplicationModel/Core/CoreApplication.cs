// Stand-in for Windows.ApplicationModel.Core (UWP): the app's main view over the one window.
using Windows.UI.Core;

namespace Windows.ApplicationModel.Core
{
    public static class CoreApplication
    {
        public static CoreApplicationView MainView { get; } = new CoreApplicationView();

        public static CoreApplicationView GetCurrentView() => MainView;

        /// <summary>
        /// Ends the app: the console screen's loop stops.
        /// </summary>
        public static void Exit() => Stubs.ConsoleScreen.Quit();
    }

    public sealed class CoreApplicationView
    {
        public CoreWindow CoreWindow => CoreWindow.GetForCurrentThread();
        public CoreDispatcher Dispatcher => CoreDispatcher.Main;
    }
}
