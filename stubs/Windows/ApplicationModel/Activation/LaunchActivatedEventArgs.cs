// Stand-in for Windows.ApplicationModel.Activation (UWP): the launch arguments the console screen's
// start hands the app (a plain launch from the start screen).
namespace Windows.ApplicationModel.Activation
{
    public enum ActivationKind { Launch = 0 }

    public enum ApplicationExecutionState { NotRunning, Running, Suspended, Terminated, ClosedByUser }

    public interface IActivatedEventArgs
    {
        ActivationKind Kind { get; }
        ApplicationExecutionState PreviousExecutionState { get; }
        SplashScreen SplashScreen { get; }
    }

    public sealed class LaunchActivatedEventArgs : IActivatedEventArgs
    {
        public ActivationKind Kind => ActivationKind.Launch;
        public ApplicationExecutionState PreviousExecutionState => ApplicationExecutionState.NotRunning;
        public SplashScreen SplashScreen { get; } = new SplashScreen();
        public string Arguments => string.Empty;
    }

    /// <summary>
    /// The system's splash screen (nothing to show here).
    /// </summary>
    public sealed class SplashScreen
    {
    }
}
