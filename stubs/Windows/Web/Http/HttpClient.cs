// Stand-in for Windows.Web.Http.HttpClient (UWP): hands its requests on to System.Net.Http.
using System;
using System.Threading.Tasks;

namespace Windows.Web.Http
{
    public sealed class HttpClient : IDisposable
    {
        static readonly global::System.Net.Http.HttpClient client = new global::System.Net.Http.HttpClient();

        /// <summary>
        /// GETs the address and gives the body as text; throws on a failed request or status.
        /// </summary>
        public Task<string> GetStringAsync(Uri uri) => client.GetStringAsync(uri);

        /// <summary>
        /// Nothing to release: the System.Net.Http client is shared by every instance.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
