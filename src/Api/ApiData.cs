using System.Collections.Generic;

namespace ValneTro.Api
{
    /// <summary>
    /// One entry of the upload array. Every field is nullable, so an entry that sets only the hash
    /// serialises (nulls ignored) as {"hash":...}.
    /// </summary>
    public class UploadData
    {
        public int? id { get; set; }
        public int? radio { get; set; }
        public float? latitude { get; set; }
        public float? longitude { get; set; }
        public int? altitude { get; set; }
        public int? ARFCN { get; set; }
        public int? CID { get; set; }
        public string version { get; set; }
        public string currentAppVersion { get; set; }
        public string isNeighbour { get; set; }
        public int? MCC { get; set; }
        public int? MNC { get; set; }
        public int? LAC { get; set; }
        public string LTE_PCI { get; set; }
        public string UMTS_PSC { get; set; }
        public string provider { get; set; }
        public int? signal { get; set; }
        public string subType { get; set; }
        public string type { get; set; }
        public string timestamp { get; set; }
        public string phone { get; set; }
        public string hash { get; set; }
    }

    /// <summary>
    /// The upload answer: the ids of the rows the service stored.
    /// </summary>
    public class UploadResponse
    {
        public List<int> IDs { get; set; }
    }

    /// <summary>
    /// The login request, serialised as {"data":{"username":...,"password":...}}.
    /// </summary>
    public class SentLoginData
    {
        public LoginRequestData data { get; set; }

        public SentLoginData(LoginRequestData data)
        {
            this.data = data;
        }
    }

    public class LoginRequestData
    {
        public string username { get; set; }
        public string password { get; set; }

        public LoginRequestData(string username, string password)
        {
            this.username = username;
            this.password = password;
        }
    }
}
