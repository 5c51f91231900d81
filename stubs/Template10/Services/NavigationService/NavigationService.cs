// Stand-in for Template10.Services.NavigationService: navigates a frame and calls the view models
// of the pages it leaves and reaches, each with the state kept for that page in its place in the
// history.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Template10.Common;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Template10.Services.NavigationService
{
    public interface INavigationService
    {
        void Navigate(Type page, object parameter = null);
        Task<bool> NavigateAsync(Type page, object parameter = null);
        void GoBack();
        bool CanGoBack { get; }
        Frame Frame { get; }
    }

    public class NavigationService : INavigationService
    {
        static readonly List<NavigationService> services = new List<NavigationService>();
        static readonly Dictionary<string, object> sessionState = new Dictionary<string, object>();
        readonly Dictionary<string, IDictionary<string, object>> pageStates = new Dictionary<string, IDictionary<string, object>>();
        object currentParameter;

        public NavigationService(Frame frame)
        {
            Frame = frame;
            lock (services)
                services.Add(this);
        }

        public Frame Frame { get; }

        public bool CanGoBack => Frame.CanGoBack;

        /// <summary>
        /// The navigation service that navigates the frame; null when none does.
        /// </summary>
        public static INavigationService GetForFrame(Frame frame)
        {
            lock (services)
                return services.FirstOrDefault(s => s.Frame == frame);
        }

        /// <summary>
        /// Starts a navigation to the page; see NavigateAsync.
        /// </summary>
        public void Navigate(Type page, object parameter = null) => NavigateAsync(page, parameter);

        /// <summary>
        /// Navigates to a new page with its parameter; false when that page with that parameter is
        /// already shown or the current page's view model cancels leaving it.
        /// </summary>
        public async Task<bool> NavigateAsync(Type page, object parameter = null)
        {
            if (Frame.Content?.GetType() == page && Equals(currentParameter, parameter))
                return false;
            if (!await LeaveAsync())
                return false;
            if (!Frame.Navigate(page, parameter))
                return false;
            await ArriveAsync(parameter, NavigationMode.New);
            return true;
        }

        /// <summary>
        /// Returns to the previous page of the history, unless the current view model cancels.
        /// </summary>
        public async void GoBack()
        {
            if (!CanGoBack || !await LeaveAsync() || !CanGoBack)
                return;
            var parameter = Frame.BackStack[Frame.BackStack.Count - 1].Parameter;
            Frame.GoBack();
            await ArriveAsync(parameter, NavigationMode.Back);
        }

        /// <summary>
        /// Asks the current view model whether it may be left, then tells it it is left.
        /// </summary>
        async Task<bool> LeaveAsync()
        {
            if (!((Frame.Content as FrameworkElement)?.DataContext is INavigable viewModel))
                return true;
            var args = new NavigatingEventArgs();
            await viewModel.OnNavigatingFromAsync(args);
            if (args.Cancel)
                return false;
            await viewModel.OnNavigatedFromAsync(PageState(), false);
            return true;
        }

        /// <summary>
        /// Gives the reached page's view model this service, its dispatcher and the session and
        /// page state (emptied on a new navigation), then calls OnNavigatedToAsync.
        /// </summary>
        async Task ArriveAsync(object parameter, NavigationMode mode)
        {
            currentParameter = parameter;
            BootStrapper.Current?.UpdateShellBackButton();
            if (!(Frame.Content is FrameworkElement page && page.DataContext is INavigable viewModel))
                return;
            viewModel.NavigationService = this;
            viewModel.Dispatcher = new DispatcherWrapper(page.Dispatcher);
            viewModel.SessionState = sessionState;
            var state = PageState();
            if (mode == NavigationMode.New)
                state.Clear();
            await viewModel.OnNavigatedToAsync(parameter, mode, state);
        }

        /// <summary>
        /// The state of the current page at its depth in the history.
        /// </summary>
        IDictionary<string, object> PageState()
        {
            var key = $"{Frame.Content?.GetType().FullName}-{Frame.BackStack.Count}";
            if (!pageStates.TryGetValue(key, out var state))
                pageStates[key] = state = new Dictionary<string, object>();
            return state;
        }
    }
}
