/*
 * Code-behind for the login page; its constructor only loads the page's XAML.
 */
using Windows.UI.Xaml.Controls;

namespace ValneTro.Views
{
    public sealed partial class LoginPage : Page
    {
        public LoginPage()
        {
            InitializeComponent();
        }
    }
}
