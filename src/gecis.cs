/*
 * Requests an interstitial ad at scene start, then polls IsLoaded once per frame in a coroutine
 * and shows the ad as soon as it reports loaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public class gecis : MonoBehaviour {
	private InterstitialAd reklamObjesi;

	void Start(){
		reklamObjesi = new InterstitialAd ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		AdRequest Istek = new AdRequest.Builder ().Build ();
		
		reklamObjesi.LoadAd (Istek);
		StartCoroutine (ReklamiGoster ());				
	}
	
	
	IEnumerator ReklamiGoster(){
		while (!reklamObjesi.IsLoaded ()) {
			yield return null;		
		}
		
		reklamObjesi.Show ();
	}
}
