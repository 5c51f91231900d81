/*
 * Drives the main page: it keeps a list of cells reported by the modem, the latest position and
 * its accuracy, and a live upload progress percentage. Modem, locator and upload handlers are
 * attached when the page is navigated to or the window becomes visible. They are detached when the
 * page is left or the window is hidden, so these values update only while the page can be seen.
 * Each modem and locator handler moves its work onto the dispatcher before touching bound
 * properties. Switching recording or live upload writes the setting, then starts or stops the
 * background location session through CheckBgTask.
 */
using System;
using System.Runtime.CompilerServices;
using Template10.Mvvm;
using Template10.Services.NavigationService;
using Windows.UI.Xaml.Navigation;
using ValneTro.Services.SettingsServices;
using System.Collections.Generic;
using System.Linq;
using Template10.Utils;
using Windows.UI.Popups;
using Windows.Devices.Geolocation;
using System.Threading.Tasks;
using ValneTro.Services;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.Background;
using ValneTro.Native;
using ValneTro.Models;
using Windows.UI.Core;

namespace ValneTro.ViewModels
{
    public partial class MainPageViewModel : ViewModelBase
    {
        // Services
        private ValneTroService _cellService;
        private LocationService _locationService;

        // Private
        private Geoposition _position;
        /// <summary>
        /// Copied from the location service on every status change and every position change.
        /// </summary>
        private bool _posAccurate;
        private CellCollection _neighbors;
        private string _Value;
        /// <summary>
        /// Largest pending row count seen since the queue last emptied, and the divisor for
        /// LiveUploadProgress; as a double it keeps that division from truncating.
        /// </summary>
        private double maxCellsToUpload;
        /// <summary>
        /// Tracks whether the four handlers are currently attached, so SetHandlers can ignore
        /// repeated requests.
        /// </summary>
        private bool handlersRegistered = false;

        public Geoposition Position
        {
            get { return _position; }
            set { Set(ref _position, value); }
        }
        public bool PosAccurate
        {
            get { return _posAccurate; }
            set { Set(ref _posAccurate, value); }
        }
        public CellCollection Neighbors
        {
            get { return _neighbors; }
            private set { Set(ref _neighbors, value); }
        }
        /// <summary>
        /// Backed by the settings service rather than a field; every set also re-evaluates the
        /// background location session.
        /// </summary>
        public bool RecordingOn
        {
            get { return SettingsService.Instance.RecordingOn; }
            set
            {
                SettingsService.Instance.RecordingOn = value;
                RaisePropertyChanged();
                CheckBgTask();
            }
        }
        public bool LiveUploadOn
        {
            get { return SettingsService.Instance.LiveUploadOn; }
            set
            {
                SettingsService.Instance.LiveUploadOn = value;
                RaisePropertyChanged();
                CheckBgTask();
                // Recomputes LiveUploadProgress at once instead of waiting for the next upload
                // event.
                Instance_UploadEvent(null, null);
            }
        }
        /// <summary>
        /// 100 means nothing is pending to upload.
        /// </summary>
        private double _liveUploadProgress = 100;
        public double LiveUploadProgress {
            set
            {
                _liveUploadProgress = value;
                RaisePropertyChanged();
            }
            get => _liveUploadProgress;
        }
        public MainPageViewModel()
        {
            // Set Services
            _cellService = ValneTroService.Instance;
            _locationService = LocationService.Instance;

            // Page Working
            _Value = string.Empty;
            if (DesignMode.DesignModeEnabled)
            {
                _Value = "Designtime value";
            }

            // Page Vars
            _neighbors = new CellCollection();

            // Registered once, for the life of the view model; it toggles the handlers below.
            CoreWindow.GetForCurrentThread().VisibilityChanged += MainPageViewModel_VisibilityChanged;
        }

        /// <summary>
        /// Attaches (true) or detaches (false) the modem, locator and upload handlers. Each is
        /// attached at most once: a call that asks for the current state does nothing.
        /// </summary>
        private void SetHandlers(bool register)
        {
            // Asking for the current state returns here, so no handler is ever added twice, which
            // would double every update, or removed when it was never added.
            if (register == handlersRegistered)
            {
                return;
            }
            if (register)
            {
                ValneTroService.Instance.Modem.ModemInfoGetEvent += Modem_ModemInfoGetEvent;
                LocationService.Instance.Locator.StatusChanged += Locator_StatusChanged;
                LocationService.Instance.Locator.PositionChanged += Locator_PositionChanged;
                LiveUploadService.Instance.UploadEvent += Instance_UploadEvent;
            }
            else
            {
                ValneTroService.Instance.Modem.ModemInfoGetEvent -= Modem_ModemInfoGetEvent;
                LocationService.Instance.Locator.StatusChanged -= Locator_StatusChanged;
                LocationService.Instance.Locator.PositionChanged -= Locator_PositionChanged;
                LiveUploadService.Instance.UploadEvent -= Instance_UploadEvent;
            }
            handlersRegistered = register;
        }

        private void Modem_ModemInfoGetEvent(object sender, ModemInfoGetEventArgs e)
        {
            var info = e.Cells;
            var modemId = e.ModemId;
            // The list is bound to the page, so the merge runs through the dispatcher rather than
            // on the thread that raised the modem event.
            Dispatcher.Dispatch(() =>
            {
                foreach (var cell in info)
                {
                    var newCell = new CellModel();
                    // Get true nettype
                    if (!cell.IsNeighbor && _cellService.RilApiWorks && _cellService.RilRegStatuses.ContainsKey(modemId))
                    {
                        // The subsystem type is looked up only for a serving cell, only when the
                        // RIL interface works and has a registration status for this modem; an
                        // empty result keeps the default.
                        var type = _cellService.GetCurrentSubsystemType(modemId, e.SystemType);
                        if (type != "")
                        {
                            newCell.SubSystem = type;
                        }
                    }
                    // Set data
                    newCell.FromCellData(cell, e.ModemId);
                    // An entry that Equals the new one is refreshed in place, so repeated reports
                    // of the same cell do not duplicate it.
                    var oldCell = Neighbors.FirstOrDefault(n => n.Equals(newCell));
                    if (oldCell != null)
                    {
                        oldCell.FromCellData(cell, e.ModemId);
                    }
                    else
                    {
                        // A new entry is added only if FromCellData gave it a Cell.
                        if (newCell.Cell != null)
                        {
                            Neighbors.Add(newCell);
                        }
                    }
                }
                // Runs once per modem event, after every reported cell has been merged.
                this.Neighbors.RemoveOld();
                this.Neighbors.Sort();
            });
        }

        public string Value
        {
            get { return _Value; }
            set { Set(ref _Value, value); }
        }

        public async override Task OnNavigatedToAsync(object parameter, NavigationMode mode, IDictionary<string, object> suspensionState)
        {
            // Value is restored only when some state was saved; handlers and the background
            // session are set up on every arrival.
            if (suspensionState.Any())
            {
                Value = suspensionState[nameof(Value)]?.ToString();
            }
            SetHandlers(true);
            CheckBgTask();
            await Task.CompletedTask;
        }
        
        private void Instance_UploadEvent(object sender, EventArgs e)
		{
            var count = DbSavingService.Instance.GetRowsToUploadCount();
            // The maximum only grows while rows remain pending.
            if (count > maxCellsToUpload)
            {
                maxCellsToUpload = count;
            }
            if (count==0)
            {
                LiveUploadProgress = 100;
                maxCellsToUpload = 0;
                return;
            }
            // Example: 40 pending rows set the maximum to 40 and give 0; when 10 remain, 100 -
            // (10/40*100) = 75. A count of zero resets both, so the next batch is measured from
            // its own size.
            LiveUploadProgress = 100 - ((count/maxCellsToUpload)*100);
        }

        private void Locator_StatusChanged(Geolocator sender, StatusChangedEventArgs args)
        {
            Dispatcher.Dispatch(() =>
            {
                PosAccurate = _locationService.IsAccurate;
            });
        }

        private void MainPageViewModel_VisibilityChanged(CoreWindow sender, VisibilityChangedEventArgs args)
        {
            // A hidden window detaches the handlers and a visible one reattaches them.
            SetHandlers(args.Visible);
        }

        /// <summary>
        /// Declared async void so property setters and navigation can start it without awaiting.
        /// </summary>
        private async void CheckBgTask()
        {
            if (SettingsService.Instance.RecordingOn)
            {
                // If the extended location session cannot start, an error dialog is shown through
                // the dispatcher, while the recording setting stays on.
                if (!await _locationService.StartLocationExtensionSession())
                {
                    Dispatcher.Dispatch(async () =>
                    {
                        await new MessageDialog("Cannot run in background, is battery saver enabled?", "ERROR").ShowAsync();
                    });
                }
            }
            else
            {
                _locationService.StopLocationExtensionSession();
            }
        }

        private void Locator_PositionChanged(Geolocator sender, PositionChangedEventArgs args)
        {
            Dispatcher.Dispatch(() =>
            {
                Position = args.Position;
                PosAccurate = _locationService.IsAccurate;
            });
        }

        public async override Task OnNavigatedFromAsync(IDictionary<string, object> suspensionState, bool suspending)
        {
            if (suspending)
            {
                suspensionState[nameof(Value)] = Value;
            }
            // Handlers are detached whenever the page is left, suspending or not, while Value is
            // saved only on suspension.
            SetHandlers(false);
            await Task.CompletedTask;
        }

        public async override Task OnNavigatingFromAsync(NavigatingEventArgs args)
        {
            args.Cancel = false;
            await Task.CompletedTask;
        }

        /// <summary>
        /// Navigates to the map page, not a detail page.
        /// </summary>
        public void GotoDetailsPage() => NavigationService.Navigate(typeof(Views.MapPage));
        /// <summary>
        /// The three settings entries open the same page and differ only in the parameter passed:
        /// 0, 1 or 2.
        /// </summary>
        public void GotoSettings() => NavigationService.Navigate(typeof(Views.SettingsPage), 0);
        public void GotoPrivacy() => NavigationService.Navigate(typeof(Views.SettingsPage), 1);
        public void GotoAbout() => NavigationService.Navigate(typeof(Views.SettingsPage), 2);
    }
}
