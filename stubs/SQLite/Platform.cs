// Stand-in for SQLite.Net.Interop.ISQLitePlatform and SQLite.Net.Platform.WinRT (SQLite.Net-PCL):
// the platform a connection runs on; here sqlite-net-pcl's own native SQLite serves every platform.
namespace SQLite.Net.Interop
{
    public interface ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Platform.WinRT
{
    public class SQLitePlatformWinRT : SQLite.Net.Interop.ISQLitePlatform
    {
    }
}
