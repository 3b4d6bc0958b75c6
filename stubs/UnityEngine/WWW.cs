// Stand-in for the Unity engine's WWW: a real HTTP GET through HttpClient, which takes its proxy
// from HttpClient.DefaultProxy; runs and tests point that at this machine.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {
	public class WWW {
		readonly Task<byte[]> download;

		public WWW (string url) {
			download = Get (url);
		}

		// A failed download leaves the body empty, as in Unity.
		static async Task<byte[]> Get (string url) {
			try {
				using (HttpClient client = new HttpClient ()) {
					return await client.GetByteArrayAsync (url);
				}
			} catch (Exception) {
				return new byte[0];
			}
		}

		public bool isDone { get { return download.IsCompleted; } }
		public string text { get { return Encoding.UTF8.GetString (download.Result); } }
		public Texture2D texture { get { return new Texture2D (download.Result); } }
	}
}
