/*
 * Code-behind for the map page; its constructor only loads the page's XAML.
 */
using Windows.UI.Xaml.Controls;

namespace ValneTro.Views
{
    public sealed partial class MapPage : Page
    {
        public MapPage()
        {
            InitializeComponent();
        }
    }
}
