// Stand-in for Windows.ApplicationModel.Background (UWP): the app only names the namespace in a
// using, so it holds one empty type.
namespace Windows.ApplicationModel.Background
{
    public static class BackgroundExecutionManager
    {
    }
}
