/*
 * Settings page view model exposing a settings part and an about part, each created once.
 */
using ValneTro.ViewModels;
using Template10.Mvvm;

namespace ValneTro.ViewModels
{
    public class SettingsPageViewModel : ViewModelBase
    {
        public SettingsPartViewModel SettingsPartViewModel { get; } = new SettingsPartViewModel();
        public AboutPartViewModel AboutPartViewModel { get; } = new AboutPartViewModel();
    }
}
