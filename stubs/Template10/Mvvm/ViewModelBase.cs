// Stand-in for Template10.Mvvm.ViewModelBase: a page's view model, called by the navigation
// service as its page is navigated to and from.
using System.Collections.Generic;
using System.Threading.Tasks;
using Template10.Common;
using Template10.Services.NavigationService;
using Windows.UI.Xaml.Navigation;

namespace Template10.Mvvm
{
    public abstract class ViewModelBase : BindableBase, INavigable
    {
        IDispatcherWrapper dispatcher;

        public virtual Task OnNavigatedToAsync(object parameter, NavigationMode mode, IDictionary<string, object> suspensionState) => Task.CompletedTask;

        public virtual Task OnNavigatedFromAsync(IDictionary<string, object> suspensionState, bool suspending) => Task.CompletedTask;

        public virtual Task OnNavigatingFromAsync(NavigatingEventArgs args) => Task.CompletedTask;

        /// <summary>
        /// The navigation service of the page's frame; set before OnNavigatedToAsync.
        /// </summary>
        public INavigationService NavigationService { get; set; }

        /// <summary>
        /// The page's dispatcher; the window's until the navigation service sets it.
        /// </summary>
        public IDispatcherWrapper Dispatcher
        {
            get => dispatcher ?? DispatcherWrapper.Current();
            set => dispatcher = value;
        }

        /// <summary>
        /// State shared by all pages of the navigation service for this run.
        /// </summary>
        public IDictionary<string, object> SessionState { get; set; }
    }
}
