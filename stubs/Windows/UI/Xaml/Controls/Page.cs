// Stand-in for Windows.UI.Xaml.Controls.Page and Frame (UWP): a frame navigates by creating the page
// type (or reusing a cached page), keeps back and forward stacks and calls the pages' navigation
// methods and its own events in the order UWP does.
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Navigation;

namespace Windows.UI.Xaml.Controls
{
    /// <summary>
    /// A page shown in a frame.
    /// </summary>
    public class Page : UserControl
    {
        Frame frame;

        public Frame Frame { get => frame; internal set => Set(ref frame, value); }

        public NavigationCacheMode NavigationCacheMode { get; set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected virtual void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
        }

        protected virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        internal void RaiseNavigatedTo(NavigationEventArgs e) => OnNavigatedTo(e);
        internal void RaiseNavigatingFrom(NavigatingCancelEventArgs e) => OnNavigatingFrom(e);
        internal void RaiseNavigatedFrom(NavigationEventArgs e) => OnNavigatedFrom(e);
    }

    /// <summary>
    /// Shows one page at a time and navigates between pages.
    /// </summary>
    public class Frame : ContentControl
    {
        readonly Dictionary<Type, Page> cache = new Dictionary<Type, Page>();
        object currentParameter;

        Type currentType;

        public event NavigationEventHandler Navigated;
        public event NavigatingCancelEventHandler Navigating;

        public IList<PageStackEntry> BackStack { get; } = new List<PageStackEntry>();
        public bool CanGoBack => BackStack.Count > 0;

        public bool Navigate(Type sourcePageType, object parameter)
        {
            return Go(sourcePageType, parameter, NavigationMode.New);
        }

        public void GoBack()
        {
            if (!CanGoBack)
                throw new InvalidOperationException("The frame has no page to go back to.");
            var entry = BackStack[BackStack.Count - 1];
            Go(entry.SourcePageType, entry.Parameter, NavigationMode.Back);
        }

        /// <summary>
        /// Navigating event, the old page's OnNavigatingFrom (either may cancel), the new page
        /// (cached or created), the old page's OnNavigatedFrom, the back stack, Navigated, then the
        /// new page's OnNavigatedTo and Loaded.
        /// </summary>
        bool Go(Type type, object parameter, NavigationMode mode)
        {
            var oldPage = Content as Page;
            var navigating = new NavigatingCancelEventArgs { NavigationMode = mode, Parameter = parameter, SourcePageType = type };
            Navigating?.Invoke(this, navigating);
            if (!navigating.Cancel)
                oldPage?.RaiseNavigatingFrom(navigating);
            if (navigating.Cancel)
                return false;

            var page = CreatePage(type);
            var args = new NavigationEventArgs { Content = page, NavigationMode = mode, Parameter = parameter, SourcePageType = type };
            if (oldPage != null)
            {
                oldPage.RaiseNavigatedFrom(args);
                if (oldPage.NavigationCacheMode == NavigationCacheMode.Disabled)
                    cache.Remove(oldPage.GetType());
            }

            if (mode == NavigationMode.Back)
                BackStack.RemoveAt(BackStack.Count - 1);
            else if (currentType != null)
                BackStack.Add(new PageStackEntry(currentType, currentParameter));

            currentType = type;
            currentParameter = parameter;
            page.Frame = this;
            Content = page;
            Navigated?.Invoke(this, args);
            page.RaiseNavigatedTo(args);
            if (Window.Current.Visible)
                page.RaiseLoaded();
            return true;
        }

        Page CreatePage(Type type)
        {
            if (cache.TryGetValue(type, out var cached))
                return cached;
            object created;
            try
            {
                created = Activator.CreateInstance(type);
            }
            catch (global::System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
            {
                global::System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            var page = created as Page ?? throw new ArgumentException(type + " is not a Page.");
            if (page.NavigationCacheMode != NavigationCacheMode.Disabled)
                cache[type] = page;
            return page;
        }
    }
}
