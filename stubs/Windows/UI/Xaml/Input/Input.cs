// Stand-in for Windows.UI.Xaml.Input (UWP): the app names this namespace only in a using.
namespace Windows.UI.Xaml.Input
{
    public sealed class TappedRoutedEventArgs : RoutedEventArgs
    {
    }
}
