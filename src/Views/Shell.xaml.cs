using Template10.Controls;
using Template10.Services.NavigationService;
using ValneTro.Services.SettingsServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace ValneTro.Views
{
    public sealed partial class Shell : Page
    {
        /// <summary>
        /// The menu of the shell last created; the settings change its styles, hamburger button
        /// and full screen through it.
        /// </summary>
        public static HamburgerMenu HamburgerMenu { get; private set; }

        /// <summary>
        /// Builds the menu around the navigation service's frame, with buttons that open the main
        /// page and the settings part of the settings page, shown as the settings say.
        /// </summary>
        public Shell(INavigationService navigationService)
        {
            InitializeComponent();
            homeButton.PageType = typeof(MainPage);
            menuSettingsButton.PageType = typeof(SettingsPage);
            menuSettingsButton.PageParameter = 0;
            HamburgerMenu = MyHamburgerMenu;
            MyHamburgerMenu.NavigationService = navigationService;
            MyHamburgerMenu.HamburgerButtonVisibility = SettingsService.Instance.ShowHamburgerButton ? Visibility.Visible : Visibility.Collapsed;
            MyHamburgerMenu.IsFullScreen = SettingsService.Instance.IsFullScreen;
        }
    }
}
