// Stand-in for Windows.Networking.Connectivity (UWP): the app only names the namespace in a using,
// so it holds one empty type.
namespace Windows.Networking.Connectivity
{
    public static class NetworkInformation
    {
    }
}
