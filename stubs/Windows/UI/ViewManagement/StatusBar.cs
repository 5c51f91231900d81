// Stand-in for Windows.UI.ViewManagement (UWP): the phone's status bar colours and the view's full
// screen mode, kept as set (nothing is drawn here).
namespace Windows.UI.ViewManagement
{
    public sealed class StatusBar
    {
        static readonly StatusBar bar = new StatusBar();

        public static StatusBar GetForCurrentView() => bar;

        public double BackgroundOpacity { get; set; }
        public Color? BackgroundColor { get; set; }
        public Color? ForegroundColor { get; set; }
    }

    public sealed class ApplicationView
    {
        static readonly ApplicationView view = new ApplicationView();

        public static ApplicationView GetForCurrentView() => view;

        public bool IsFullScreenMode { get; private set; }

        public bool TryEnterFullScreenMode()
        {
            IsFullScreenMode = true;
            return true;
        }

        public void ExitFullScreenMode()
        {
            IsFullScreenMode = false;
        }
    }
}
