// Stand-in for Windows.ApplicationModel.Core (UWP): the app names this namespace only in a using.
namespace Windows.ApplicationModel.Core
{
    public static class CoreApplication
    {
    }
}
