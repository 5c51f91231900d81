// Stand-in for Template10.Services.NavigationService.NavigatingEventArgs: handed to the view model
// of the page being left; Cancel keeps the page.
namespace Template10.Services.NavigationService
{
    public class NavigatingEventArgs
    {
        public bool Cancel { get; set; }
    }
}
