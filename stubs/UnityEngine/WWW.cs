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

		// A failed download leaves the body empty and says why in error, as in Unity.
		async Task<byte[]> Get (string url) {
			try {
				using (HttpClient client = new HttpClient ()) {
					return await client.GetByteArrayAsync (url);
				}
			} catch (Exception e) {
				error = e.Message;
				return new byte[0];
			}
		}

		public bool isDone { get { return download.IsCompleted; } }
		public string error { get; private set; }
		public byte[] bytes { get { return download.Result; } }
		public string text { get { return Encoding.UTF8.GetString (bytes); } }
		public Texture2D texture { get { return new Texture2D (bytes); } }
	}
}
