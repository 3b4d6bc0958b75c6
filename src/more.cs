/*
 * Runs a promotion fetch at start: two text downloads give a game link and an image link, then the
 * image is downloaded. The image becomes this object's texture and a GUI button that opens the
 * game link.
 */
using UnityEngine;
using System.Collections;


public class more : MonoBehaviour {
	public string gameurl;
	public string photourl;
	public Texture2D image;
	public GUIStyle mainStyle;
	public Texture2D moreicon;
	string adstxt = "http://m.promo.example/ads.txt";
	string imgtxt = "http://m.promo.example/photo.txt";
	IEnumerator Start (){
		renderer.material.mainTexture = new Texture2D (4, 4, TextureFormat.DXT1, false);
		WWW adstext = new WWW (adstxt);
		yield return adstext;
		gameurl = adstext.text;
		WWW photo = new WWW (imgtxt);
		yield return photo;
		photourl = photo.text;

		WWW www = new WWW (photourl);
		yield return www;
		// A failed or empty download loads no image, so the promo stays hidden.
		if (!string.IsNullOrEmpty (www.error) || www.bytes.Length == 0) {
			yield break;
		}
		renderer.material.mainTexture = www.texture;
		image = www.texture;
		
	}
	        void OnGUI (){

		if (GUI.Button (new Rect (10, 220, 200,200) ,image , mainStyle)) {
			if (IsWebUrl (gameurl)) {
				Application.OpenURL (gameurl);
			}
		}

		// Before an image loads, the more icon is drawn at x = -500, off screen, so it appears
		// only beside a loaded promo.
		if (image == null) {
			GUI.Button (new Rect (-500, 150, 200,200) ,moreicon , mainStyle);
		}else {
			GUI.Button (new Rect (13, 150, 200,200) ,moreicon , mainStyle);
		}
		}

	/// <summary>
	/// Accepts only absolute http or https addresses after trimming; empty, relative or
	/// other-scheme text is refused, so a bad downloaded link opens nothing.
	/// </summary>
	private static bool IsWebUrl (string url) {
		System.Uri uri;
		return !string.IsNullOrEmpty (url)
			&& System.Uri.TryCreate (url.Trim (), System.UriKind.Absolute, out uri)
			&& (uri.Scheme == System.Uri.UriSchemeHttp || uri.Scheme == System.Uri.UriSchemeHttps);
	}
}
