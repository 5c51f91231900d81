// Stand-in for Template10.Utils: the theme conversion and the dispatcher of a navigation service.
using Template10.Common;
using Template10.Services.NavigationService;
using Windows.UI.Xaml;

namespace Template10.Utils
{
    public static class XamlUtils
    {
        /// <summary>
        /// The element theme of an application theme.
        /// </summary>
        public static ElementTheme ToElementTheme(ApplicationTheme theme) => theme == ApplicationTheme.Light ? ElementTheme.Light : ElementTheme.Dark;
    }

    public static class Template10Utils
    {
        /// <summary>
        /// The dispatcher of the navigation service's frame.
        /// </summary>
        public static IDispatcherWrapper GetDispatcherWrapper(INavigationService service) => new DispatcherWrapper(service.Frame.Dispatcher);
    }
}
