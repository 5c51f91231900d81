// Stand-in for Windows.UI.Xaml.Application and Window (UWP): the app object, its start on the console
// screen (the dispatcher loop on the main thread), XAML loading and the one window.
using System;
using Windows.ApplicationModel.Activation;
using Windows.UI.Core;
using Windows.UI.Xaml.Markup;

namespace Windows.UI.Xaml
{
    public class ApplicationInitializationCallbackParams
    {
    }

    public delegate void ApplicationInitializationCallback(ApplicationInitializationCallbackParams p);

    /// <summary>
    /// The app: resources, theme and launch.
    /// </summary>
    public class Application
    {
        ResourceDictionary resources;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        /// <summary>
        /// The app's resources; keys it does not hold are looked up in the system theme's resources.
        /// </summary>
        public ResourceDictionary Resources
        {
            get => resources ?? (Resources = new ResourceDictionary());
            set
            {
                resources = value;
                if (resources != null)
                    resources.Fallback = ThemeResources.Instance;
            }
        }

        public ApplicationTheme RequestedTheme { get; set; }

        /// <summary>
        /// Runs the app on the console screen: creates the dispatcher on this thread, the app through
        /// the callback, launches it, then runs the dispatcher and the console's commands until quit.
        /// </summary>
        public static void Start(ApplicationInitializationCallback callback)
        {
            Stubs.ConsoleScreen.Run(() =>
            {
                callback(new ApplicationInitializationCallbackParams());
                Current.OnLaunched(new LaunchActivatedEventArgs());
            });
        }

        /// <summary>
        /// Builds the object tree of a XAML file (ms-appx:///path, next to the app) onto the component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.LoadComponent(component, resourceLocator);
        }

        protected virtual void OnLaunched(LaunchActivatedEventArgs args)
        {
        }
    }

    /// <summary>
    /// The resources of the system theme that the app reads.
    /// </summary>
    static class ThemeResources
    {
        public static ResourceDictionary Instance { get; } = new ResourceDictionary
        {
            // The default accent colour of Windows 10.
            { "SystemControlBackgroundAccentBrush", new Media.SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x78, 0xD7)) },
        };
    }

    /// <summary>
    /// The app's one window.
    /// </summary>
    public sealed class Window
    {
        UIElement content;

        public static Window Current { get; } = new Window();

        public UIElement Content
        {
            get => content;
            set
            {
                content = value;
                if (Visible)
                    (content as FrameworkElement)?.RaiseLoaded();
            }
        }

        public CoreDispatcher Dispatcher => CoreDispatcher.Main;

        public CoreWindow CoreWindow => CoreWindow.GetForCurrentThread();

        public bool Visible { get; private set; }

        /// <summary>
        /// Shows the window.
        /// </summary>
        public void Activate()
        {
            if (Visible)
                return;
            Visible = true;
            (content as FrameworkElement)?.RaiseLoaded();
        }

        /// <summary>
        /// Hides or shows the window (console `hide`/`unhide`), raising CoreWindow.VisibilityChanged.
        /// </summary>
        internal void SetVisible(bool visible)
        {
            Visible = visible;
            CoreWindow.RaiseVisibilityChanged(visible);
        }
    }

    /// <summary>
    /// Raises Tick every Interval on the dispatcher thread while started.
    /// </summary>
    public class DispatcherTimer
    {
        global::System.Threading.Timer timer;

        public TimeSpan Interval { get; set; }

        public event EventHandler<object> Tick;

        public void Start()
        {
            Stop();
            var period = Interval <= TimeSpan.Zero ? TimeSpan.FromMilliseconds(1) : Interval;
            global::System.Threading.Timer started = null;
            started = new global::System.Threading.Timer(s => CoreDispatcher.Main.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // A tick queued before Stop (or a restart) is dropped.
                if (timer == started)
                    Tick?.Invoke(this, null);
            }), null, global::System.Threading.Timeout.InfiniteTimeSpan, period);
            timer = started;
            started.Change(period, period);
        }

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
