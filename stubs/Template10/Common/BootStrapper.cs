// Stand-in for Template10.Common.BootStrapper: the app's launch (splash, root element, start) and
// its navigation services, with the system back request going back in the first one.
using System;
using System.Threading.Tasks;
using Template10.Controls;
using Template10.Services.NavigationService;
using Windows.ApplicationModel.Activation;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Template10.Common
{
    public abstract class BootStrapper : Application
    {
        protected BootStrapper()
        {
            Current = this;
        }

        public static new BootStrapper Current { get; private set; }

        /// <summary>
        /// The first navigation service the factory made.
        /// </summary>
        public INavigationService NavigationService { get; private set; }

        /// <summary>
        /// Makes the view shown while the app starts.
        /// </summary>
        public Func<SplashScreen, UserControl> SplashFactory { get; protected set; }

        public TimeSpan CacheMaxDuration { get; set; } = TimeSpan.MaxValue;

        public bool ShowShellBackButton { get; set; } = true;

        public bool AutoExtendExecutionSession { get; set; } = true;

        /// <summary>
        /// Shows the system back button while ShowShellBackButton is set and there is a page to go
        /// back to.
        /// </summary>
        public void UpdateShellBackButton()
        {
            SystemNavigationManager.GetForCurrentView().AppViewBackButtonVisibility =
                ShowShellBackButton && NavigationService != null && NavigationService.CanGoBack ? AppViewBackButtonVisibility.Visible : AppViewBackButtonVisibility.Collapsed;
        }

        /// <summary>
        /// The window's content; by default the frame of a new navigation service.
        /// </summary>
        public virtual UIElement CreateRootElement(IActivatedEventArgs e) => NavigationServiceFactory(BackButton.Attach, ExistingContent.Exclude).Frame;

        public abstract Task OnStartAsync(StartKind startKind, IActivatedEventArgs args);

        /// <summary>
        /// Makes a frame and its navigation service; the frame starts with the window's content when
        /// asked to include it, and goes back on the system back request when attached.
        /// </summary>
        public INavigationService NavigationServiceFactory(BackButton backButton, ExistingContent existingContent)
        {
            var frame = new Frame();
            if (existingContent == ExistingContent.Include)
                frame.Content = Window.Current.Content;
            var service = new NavigationService(frame);
            if (NavigationService == null)
                NavigationService = service;
            if (backButton == BackButton.Attach)
            {
                SystemNavigationManager.GetForCurrentView().BackRequested += (sender, args) =>
                {
                    if (args.Handled)
                        return;
                    // An open modal view that blocks the back button takes the request.
                    if (Window.Current.Content is ModalDialog modal && modal.IsModal && modal.DisableBackButtonWhenModal)
                    {
                        args.Handled = true;
                        return;
                    }
                    if (service.CanGoBack)
                    {
                        args.Handled = true;
                        service.GoBack();
                    }
                };
            }
            return service;
        }

        /// <summary>
        /// Shows the splash, then the root element, activates the window and starts the app.
        /// </summary>
        protected sealed override async void OnLaunched(LaunchActivatedEventArgs e)
        {
            if (SplashFactory != null)
                Window.Current.Content = SplashFactory(e.SplashScreen);
            Window.Current.Content = CreateRootElement(e);
            Window.Current.Activate();
            await OnStartAsync(StartKind.Launch, e);
        }
    }
}
