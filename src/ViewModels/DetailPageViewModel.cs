/*
 * Holds one text value for the detail page, taken either from the navigation parameter or from
 * state saved during suspension. It is written back to that state only when the app suspends, so a
 * restored page shows what it last held instead of the new parameter.
 */
using System;
using System.Collections.Generic;
using Template10.Mvvm;
using Template10.Services.NavigationService;
using Windows.ApplicationModel;
using Windows.UI.Xaml.Navigation;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;

namespace ValneTro.ViewModels
{
    public class DetailPageViewModel : ViewModelBase
    {
        // Private
        private string _Value;

        public DetailPageViewModel()
        {
            // Page Working
            _Value = "Default";
            // At design time the designer shows a fixed sample value instead of "Default".
            if (DesignMode.DesignModeEnabled)
            {
                _Value = "Designtime value";
            }
        }

        public string Value
        {
            get { return _Value; }
            set { Set(ref _Value, value); }
        }

        public override async Task OnNavigatedToAsync(object parameter, NavigationMode mode, IDictionary<string, object> suspensionState)
        {
            // Saved state wins over the parameter; a null entry or a null parameter leaves Value
            // null.
            Value = suspensionState.ContainsKey(nameof(Value)) ? suspensionState[nameof(Value)]?.ToString() : parameter?.ToString();
            await Task.CompletedTask;
        }

        public async override Task OnNavigatedFromAsync(IDictionary<string, object> suspensionState, bool suspending)
        {
            if (suspending)
            {
                suspensionState[nameof(Value)] = Value;
            }
            await Task.CompletedTask;
        }
        
        public async override Task OnNavigatingFromAsync(NavigatingEventArgs args)
        {
            // Leaving this page is never blocked.
            args.Cancel = false;
            await Task.CompletedTask;
        }
    }
}
