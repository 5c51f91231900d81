// Stand-in for Windows.UI.ViewManagement (UWP): the phone's status bar colours, kept as set (nothing
// is drawn here).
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
}
