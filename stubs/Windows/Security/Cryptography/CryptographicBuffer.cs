// Stand-in for Windows.Security.Cryptography (UWP): the app only names the namespace in a using,
// so it holds one empty type.
namespace Windows.Security.Cryptography
{
    public static class CryptographicBuffer
    {
    }
}
