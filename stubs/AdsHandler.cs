// A plain stand-in for the ad service: it shows no ad, and says so on the console.
using UnityEngine;

public class AdsHandler
{
	public static AdsHandler Instance = new AdsHandler();

	public void ShowAdmobInterstitial()
	{
		Debug.Log("AdsHandler: interstitial asked for; no ad shown");
	}
}
