/*
 * Code-behind for a page with three parts, of which each navigation to it shows at most one,
 * chosen by the navigation parameter.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace ValneTro.Views
{
    public sealed partial class SettingsPage : Page
    {
        public SettingsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The navigation parameter picks the part shown: 0 settings, 1 privacy, 2 about.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            int part;
            // A null or non-numeric parameter fails to parse and leaves part at 0, so the settings
            // part shows; a number outside 0 to 2 collapses all three parts.
            int.TryParse(e.Parameter?.ToString(), out part);
            settingsPart.Visibility = part == 0 ? Visibility.Visible : Visibility.Collapsed;
            privacyPart.Visibility = part == 1 ? Visibility.Visible : Visibility.Collapsed;
            aboutPart.Visibility = part == 2 ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
