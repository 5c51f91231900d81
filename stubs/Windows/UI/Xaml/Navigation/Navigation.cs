// Stand-in for Windows.UI.Xaml.Navigation (UWP): the arguments of a frame's navigation.
using System;

namespace Windows.UI.Xaml.Navigation
{
    /// <summary>
    /// The values and their order match UWP's NavigationMode.
    /// </summary>
    public enum NavigationMode { New, Back, Forward, Refresh }

    public enum NavigationCacheMode { Disabled, Required, Enabled }

    public sealed class NavigationEventArgs : EventArgs
    {
        public object Content { get; internal set; }
        public NavigationMode NavigationMode { get; internal set; }
        public object Parameter { get; internal set; }
        public Type SourcePageType { get; internal set; }
    }

    public sealed class NavigatingCancelEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public NavigationMode NavigationMode { get; internal set; }
        public object Parameter { get; internal set; }
        public Type SourcePageType { get; internal set; }
    }

    public delegate void NavigationEventHandler(object sender, NavigationEventArgs e);

    public delegate void NavigatingCancelEventHandler(object sender, NavigatingCancelEventArgs e);

    /// <summary>
    /// A page in a frame's back or forward stack.
    /// </summary>
    public sealed class PageStackEntry
    {
        /// <summary>
        /// This constructor takes no transition info, unlike UWP's PageStackEntry, whose
        /// constructor also takes a NavigationTransitionInfo.
        /// </summary>
        public PageStackEntry(Type sourcePageType, object parameter)
        {
            SourcePageType = sourcePageType;
            Parameter = parameter;
        }

        public Type SourcePageType { get; }
        public object Parameter { get; }
    }
}
