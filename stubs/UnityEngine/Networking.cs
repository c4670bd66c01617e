// Stand-in for UnityEngine.Networking.UnityWebRequest: a real HTTP GET. The game's URLs name hosts
// that don't exist here; the setting STUB_WEB_BASE (e.g. http://127.0.0.1:8000) replaces their
// scheme and host with one on this machine. Without it a request fails at once, as on a phone
// with no network, and sends nothing.
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
	public class DownloadHandler
	{
		public string text { get; internal set; }
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		public override bool isDone => true;
	}

	public class UnityWebRequest : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		public string url { get; private set; }
		public string error { get; private set; }
		public bool isError => error != null;
		public long responseCode { get; private set; }
		public DownloadHandler downloadHandler { get; } = new DownloadHandler();

		public static UnityWebRequest Get(string uri) => new UnityWebRequest { url = uri };

		public UnityWebRequestAsyncOperation Send()
		{
			string b = Environment.GetEnvironmentVariable("STUB_WEB_BASE");
			if (string.IsNullOrEmpty(b))
			{
				error = "Cannot resolve destination host";
				return new UnityWebRequestAsyncOperation();
			}
			Uri original = new Uri(url);
			Uri target = new Uri(new Uri(b), original.PathAndQuery);
			try
			{
				using (HttpResponseMessage resp = client.GetAsync(target).GetAwaiter().GetResult())
				{
					responseCode = (long)resp.StatusCode;
					downloadHandler.text = resp.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				}
			}
			catch (Exception ex)
			{
				error = ex.Message;
			}
			return new UnityWebRequestAsyncOperation();
		}

		public void Dispose() { }
	}
}
