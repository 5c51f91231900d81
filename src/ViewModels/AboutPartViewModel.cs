using Template10.Mvvm;
using Windows.ApplicationModel;

namespace ValneTro.ViewModels
{
    /// <summary>
    /// What the about part shows: the package's display name, publisher and version.
    /// </summary>
    public class AboutPartViewModel : ViewModelBase
    {
        public string DisplayName => Package.Current.DisplayName;

        public string Publisher => Package.Current.PublisherDisplayName;

        public string Version
        {
            get
            {
                var v = Package.Current.Id.Version;
                return $"{v.Major}.{v.Minor}.{v.Build}.{v.Revision}";
            }
        }
    }
}
