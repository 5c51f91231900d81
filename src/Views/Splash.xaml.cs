using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml.Controls;

namespace ValneTro.Views
{
    public sealed partial class Splash : UserControl
    {
        /// <summary>
        /// Shown while the app starts; the splash screen's image is not used.
        /// </summary>
        public Splash(SplashScreen splashScreen)
        {
            InitializeComponent();
        }
    }
}
