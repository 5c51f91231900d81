/*
 * Bootstraps the app on Template10. The constructor reads device, OS and package version strings
 * into static properties, applies saved theme and cache settings, and sets the splash screen.
 * CreateRootElement builds the root as a modal dialog around the shell. OnStartAsync then styles
 * the status bar, initializes the main service, starts the recording, upload and CSV services that
 * the settings enable, optionally keeps the screen on, and opens the main page. ActivateDisplay
 * and ReleaseDisplay share one static display request and a flag, so screen-on requests are never
 * stacked.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Activation;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Template10.Common;
using Template10.Controls;
using Template10.Services.NavigationService;
using ValneTro.Models;
using ValneTro.Services;
using ValneTro.Views;
using ValneTro.Services.SettingsServices;
using Microsoft.HockeyApp;
using Windows.System.Display;
using System.Security.Cryptography;

namespace ValneTro
{
    /// Documentation on APIs used in this page:
    /// https://github.com/Windows-XAML/Template10/wiki

    [Bindable]
    public sealed partial class App : Template10.Common.BootStrapper
    {
        /// <summary>
        /// Created lazily on the first ActivateDisplay and reused afterwards; it stays null if the
        /// screen was never kept on.
        /// </summary>
        static DisplayRequest _displayRequest = null;
        /// <summary>
        /// True while a RequestActive call is outstanding, which keeps activate and release calls
        /// paired one to one.
        /// </summary>
        static bool displayRequested = false;
        public App()
        {
            HockeyClient.Current.Configure("HOCKEYAPP_APP_ID");

            InitializeComponent();
            SplashFactory = (e) => new Views.Splash(e);
            //System Version
            var sv = ulong.Parse(Windows.System.Profile.AnalyticsInfo.VersionInfo.DeviceFamilyVersion);
            // DeviceFamilyVersion is a decimal string of a 64-bit value packing four 16-bit
            // fields; fields 10, 0, 15063 and 0 give "10.0.15063.0".
            var v1 = (sv & 0xFFFF000000000000L) >> 48;
            var v2 = (sv & 0x0000FFFF00000000L) >> 32;
            var v3 = (sv & 0x00000000FFFF0000L) >> 16;
            var v4 = (sv & 0x000000000000FFFFL);
            SystemVersion = $"{v1}.{v2}.{v3}.{v4}";

            // Device Information
            var deviceInformation = new Windows.Security.ExchangeActiveSyncProvisioning.EasClientDeviceInformation();
            DeviceManufacturer = deviceInformation.SystemManufacturer;
            DeviceModel = deviceInformation.SystemProductName;
            // Pipe-separated with a trailing pipe, for example "Maker|Model|10.0.15063.0|".
            PhoneModelString = $"{DeviceManufacturer}|{DeviceModel}|{SystemVersion}|";

            // AppVersionNumber
            var appversion = Windows.ApplicationModel.Package.Current.Id.Version;
            AppVersionString = $"W{appversion.Major}.{appversion.Minor}.{appversion.Build}.{appversion.Revision}";

            // load settings
            var settings = SettingsService.Instance;
            // The theme is applied in the constructor because Application.RequestedTheme can only
            // be set before the first window is created.
            RequestedTheme = settings.AppTheme;
            CacheMaxDuration = settings.CacheMaxDuration;
            ShowShellBackButton = settings.UseShellBackButton;

            //Init the needed services
            var locationService = LocationService.Instance;
            var valneTro = ValneTroService.Instance;
            var csvSaving = CsvSavingService.Instance;
            var notificationService = NotificationService.Instance;
        }

        public static string DeviceManufacturer { get; private set; }
        public static string DeviceModel { get; private set; }
        public static string SystemVersion { get; private set; }
        public static string PhoneModelString { get; private set; }
        public static string AppVersionString { get; private set; }

        public override UIElement CreateRootElement(IActivatedEventArgs e)
        {
            //Initializing the Busy Screnn for App
            var service = NavigationServiceFactory(BackButton.Attach, ExistingContent.Include);
            // Busy is the modal layer over the shell, and the back button is disabled while that
            // layer is shown.
            var modal = new ModalDialog
            {
                DisableBackButtonWhenModal = true,
                Content = new Views.Shell(service),
                ModalContent = new Views.Busy(),
            };
            // return modal wrapping shell wrapping frame
            return modal;
        }



        public async override Task OnStartAsync(StartKind startKind, IActivatedEventArgs args)
        {
            // long-running startup tasks go here
            AutoExtendExecutionSession = false;

            // The status bar type exists only on some device families, so this check keeps the
            // code from touching it where it is absent.
            if (Windows.Foundation.Metadata.ApiInformation.IsTypePresent("Windows.UI.ViewManagement.StatusBar"))
            {
                var statusBar = Windows.UI.ViewManagement.StatusBar.GetForCurrentView();
                if (statusBar != null)
                {
                    statusBar.BackgroundOpacity = 1;
                    statusBar.BackgroundColor =
                        ((Windows.UI.Xaml.Media.SolidColorBrush)Application.Current.Resources["SystemControlBackgroundAccentBrush"]).Color;
                    statusBar.ForegroundColor = Windows.UI.Colors.White;
                }

            }

            // The main service is initialized before any of the notification, saving or upload
            // services are started.
            ValneTroService.Instance.Init();
            if (SettingsService.Instance.RecordingOn)
            {
                if (SettingsService.Instance.ShowNotifications)
                    NotificationService.Instance.Start(true);
                DbSavingService.Instance.Start();
            }
            if (SettingsService.Instance.LiveUploadOn)
                LiveUploadService.Instance.Start();
            // CSV saving runs only while recording is on, and it is skipped if it is already
            // running, so it is never started twice.
            if (SettingsService.Instance.SaveCellsToCSV && SettingsService.Instance.RecordingOn && !CsvSavingService.Instance.IsRunning)
                CsvSavingService.Instance.Start();

            if (SettingsService.Instance.KeepScreenOn)
                ActivateDisplay();

            await NavigationService.NavigateAsync(typeof(Views.MainPage));
            HockeyClient.Current.TrackEvent("AppOpened");
        }

        public static void ActivateDisplay()
        {
            // Repeated calls do nothing while the request is active, so a single ReleaseDisplay
            // undoes them all.
            if (displayRequested)
                return;
            if (_displayRequest == null)
                _displayRequest = new DisplayRequest();
            _displayRequest.RequestActive();
            displayRequested = true;
        }
        public static void ReleaseDisplay()
        {
            if (!displayRequested)
                return;
            // Nothing to release if no request was ever created.
            if (_displayRequest == null)
                return;
            _displayRequest.RequestRelease();
            displayRequested = false;
        }
    }
}
