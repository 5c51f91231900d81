// Stand-in for Windows.UI.Core (UWP): the one window's core object, its visibility (console `hide` and
// `unhide`) and the system back request (console `back`).
using System;
using Windows.Foundation;

namespace Windows.UI.Core
{
    public sealed class VisibilityChangedEventArgs
    {
        public bool Visible { get; internal set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// The window's core: its dispatcher and visibility.
    /// </summary>
    public sealed class CoreWindow
    {
        static readonly CoreWindow window = new CoreWindow();

        /// <summary>
        /// The one window's CoreWindow, from any thread.
        /// </summary>
        public static CoreWindow GetForCurrentThread() => window;

        public CoreDispatcher Dispatcher => CoreDispatcher.Main;

        public bool Visible { get; private set; } = true;

        public event TypedEventHandler<CoreWindow, VisibilityChangedEventArgs> VisibilityChanged;

        internal static void RaiseVisibilityChanged(bool visible)
        {
            window.Visible = visible;
            window.VisibilityChanged?.Invoke(window, new VisibilityChangedEventArgs { Visible = visible });
        }
    }

    public enum AppViewBackButtonVisibility { Visible, Collapsed }

    public sealed class BackRequestedEventArgs
    {
        public bool Handled { get; set; }
    }

    /// <summary>
    /// The system back button: the console's `back` raises BackRequested.
    /// </summary>
    public sealed class SystemNavigationManager
    {
        static readonly SystemNavigationManager manager = new SystemNavigationManager();

        public static SystemNavigationManager GetForCurrentView() => manager;

        public AppViewBackButtonVisibility AppViewBackButtonVisibility { get; set; } = AppViewBackButtonVisibility.Collapsed;

        public event EventHandler<BackRequestedEventArgs> BackRequested;

        /// <summary>
        /// Raises BackRequested; true when a handler handled it.
        /// </summary>
        internal bool RaiseBackRequested()
        {
            var args = new BackRequestedEventArgs();
            BackRequested?.Invoke(this, args);
            return args.Handled;
        }
    }
}
