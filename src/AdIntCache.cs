using UnityEngine;
using System.Collections;

/// <summary>
/// Show static ads or non-rewarded videos
/// </summary>
public class AdIntCache : MonoBehaviour
{
	private const string MY_INTERSTISIALS_AD_UNIT_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX"; // Replace with your Ad Unit ID.
   
	private void Awake()
	{
		// The unit ID must be set before the load request so that an interstitial is fetched ahead
		// of any later show call.
		SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.SetInterstisialsUnitID (MY_INTERSTISIALS_AD_UNIT_ID);
		SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd ();
	}

	/// <summary>
	/// Show downloaded ad when pressing button, after waitTime passes
	/// </summary>
	/// <param name="waitTime">Wait time.</param>
	private IEnumerator ShowCachedAd(float waitTime)
	{
		// Waits in scaled time, so the ad waits while Time.timeScale is 0.
		yield return new WaitForSeconds (waitTime);

		SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd ();
	}
}
