// Stand-in for Template10.Services.NavigationService.INavigable: what the navigation service calls
// on a page's DataContext.
using System.Collections.Generic;
using System.Threading.Tasks;
using Template10.Common;
using Windows.UI.Xaml.Navigation;

namespace Template10.Services.NavigationService
{
    public interface INavigable
    {
        Task OnNavigatedToAsync(object parameter, NavigationMode mode, IDictionary<string, object> suspensionState);
        Task OnNavigatedFromAsync(IDictionary<string, object> suspensionState, bool suspending);
        Task OnNavigatingFromAsync(NavigatingEventArgs args);
        INavigationService NavigationService { get; set; }
        IDispatcherWrapper Dispatcher { get; set; }
        IDictionary<string, object> SessionState { get; set; }
    }
}
