// Stand-in for Windows.ApplicationModel.Activation (UWP): the launch arguments the console screen's
// start hands the app (a plain launch from the start screen).
using Windows.Foundation;

namespace Windows.ApplicationModel.Activation
{
    public enum ActivationKind { Launch = 0, Search = 1, File = 3, Protocol = 4, ToastNotification = 1010 }

    public enum ApplicationExecutionState { NotRunning, Running, Suspended, Terminated, ClosedByUser }

    public interface IActivatedEventArgs
    {
        ActivationKind Kind { get; }
        ApplicationExecutionState PreviousExecutionState { get; }
        SplashScreen SplashScreen { get; }
    }

    public interface ILaunchActivatedEventArgs : IActivatedEventArgs
    {
        string Arguments { get; }
        string TileId { get; }
    }

    public sealed class LaunchActivatedEventArgs : ILaunchActivatedEventArgs
    {
        public ActivationKind Kind => ActivationKind.Launch;
        public ApplicationExecutionState PreviousExecutionState { get; internal set; } = ApplicationExecutionState.NotRunning;
        public SplashScreen SplashScreen { get; } = new SplashScreen();
        public string Arguments { get; internal set; } = string.Empty;
        public string TileId { get; internal set; } = "App";
        public bool PrelaunchActivated => false;
    }

    /// <summary>
    /// The system's splash screen; it is dismissed once the window is activated.
    /// </summary>
    public sealed class SplashScreen
    {
        public event TypedEventHandler<SplashScreen, object> Dismissed;

        internal void Dismiss() => Dismissed?.Invoke(this, null);
    }
}
