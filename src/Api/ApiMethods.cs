/*
 * Posts a user hash to a login-check service and reads back a yes/no answer. The service host can
 * be redirected through an environment variable, and the response body is parsed into a small
 * action/data shape.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.HockeyApp;

namespace ValneTro.Api
{
	public class ActionStringData
	{
		public string action { get; set; }
		public string data { get; set; }
	}

	/// <summary>
	/// Response shape for the login check: the boolean data field carries the answer.
	/// </summary>
	public class ActionBoolData
	{
		public string action { get; set; }
		public bool data { get; set; }
	}

	public class ApiMethods
	{
		/// <summary>
		/// With VALNETRO_SERVER set (e.g. http://127.0.0.1:5080), its scheme, host and port replace
		/// those of the given service address; path and query stay. Unset, the address is returned
		/// as written.
		/// </summary>
		public static string ServiceAddress(string address)
		{
			string server = Environment.GetEnvironmentVariable("VALNETRO_SERVER");
			if (string.IsNullOrEmpty(server))
			{
				return address;
			}
			return new Uri(server).GetLeftPart(UriPartial.Authority) + new Uri(address).PathAndQuery;
		}

		/// <summary>
		/// Returns false for an empty hash without sending any request. On HTTP 200 it returns the
		/// service's data flag, and it returns null when the status is anything else or any step
		/// throws.
		/// </summary>
		public static async Task<bool?> CheckLogin(string hash)
		{
			if (hash == "")
			{
				return false;
			}

			
			try
			{
				using (var client = new HttpClient())
				{
					string requestUri = ServiceAddress("https://api.mapservice.example/v4/json?action=checkLogin");

					var values = new Dictionary<string, string>
					{
						{ "json", JsonConvert.SerializeObject(new { data = new { userHash = hash } }) }
					};

					var content = new FormUrlEncodedContent(values);

					var response = await client.PostAsync(requestUri, content).ConfigureAwait(false);

					if (response.StatusCode == System.Net.HttpStatusCode.OK)
					{
						string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
						ActionBoolData result = JsonConvert.DeserializeObject<ActionBoolData>(json);
						return result.data;
					}
				}
			}
			catch(Exception ex)
			{
				// Exceptions are reported and not rethrown, so callers see null instead.
				HockeyClient.Current.TrackException(ex);
			}

			return null;
		}
	}
}
