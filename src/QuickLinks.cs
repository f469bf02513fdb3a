/*
 * Handlers for the quick-links panel: like AllLinks, each plays the click sound, and most also
 * hide the rectangle ad from AdRECT when the share sheet or an overlay under "Canvas/QuickLinks"
 * opens. ExitAppAd shows its overlay and, through ShowCachedAd, requests the
 * AndroidAdMobController interstitial after 0.8 seconds. Every AdRECT access is guarded by a null
 * check, because DestroyRECT clears BannerRECT.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Quick Links Panel Button Actions
/// </summary>
public class QuickLinks : MonoBehaviour {

	public static ButtonActionController Click;

	public Texture2D sharePromoIMAGE;

	/// <summary>
	/// Button SharePROMO
	/// </summary>
	public void SharePROMO()
	{
		SoundManager.buttonAudioSource.Play();
		// Opens the Android share intent with a title, a fixed message text and sharePromoIMAGE as
		// the image, so that texture has to be assigned in the Inspector.
		AndroidSocialGate.StartShareIntent("Send Game Link to Friend!",
			"Ludo 2018: King Ludo Stars! \n - 2-3-4 Player Ludo. \n - OFFLINE. No Internet Required.\n - Superb Board Design.\n - FREE.\n\n* Download LINK: \nhttps://play.google.com/store/apps/details?id=com.example.app03  \n\n* YouTube PROMO:\nhttps://youtu.be/example-video-03 \n\n* More Free Games:\nhttps://play.google.com/store/apps/developer?id=Sample+Studio \n\nRATE, SHARE & COMMENT.!!", sharePromoIMAGE, string.Empty
			);

		if(AdRECT.BannerRECT != null)
		{
			AdRECT.Hide ();
		}
	}

	/// <summary>
	/// Exit App
	/// </summary>
	public void ExitAppAd()
	{
		SoundManager.buttonAudioSource.Play();
		// The path is relative to "Canvas"; both objects are looked up again on every click rather
		// than cached.
		GameObject.Find("Canvas").transform.Find("QuickLinks/ExitAppAd").gameObject.SetActive(true);

		if (AdRECT.BannerRECT != null)
		{
			AdRECT.Hide ();
		}

		// The delay is 0.8 seconds here against 1.2 in AllLinks; deactivating this panel before
		// then stops the coroutine, and the interstitial never appears.
		StartCoroutine(ShowCachedAd(0.8f));
	}

	/// <summary>
	/// Rate App
	/// </summary>
	public void RateApp()
	{
		// Here the hide comes before the sound, unlike the other handlers; either order gives the
		// same end state.
		if(AdRECT.BannerRECT != null)
		{
			AdRECT.Hide ();
		}

		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("QuickLinks/RateApp").gameObject.SetActive(true);
	}

	/// <summary>
	/// More Apps
	/// </summary>
	public void MoreApp()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("QuickLinks/MoreApp").gameObject.SetActive(true);

		if (AdRECT.BannerRECT != null)
		{
			AdRECT.Hide ();
		}
	}

	/// <summary>
	/// Button ACTIONS
	/// </summary>
	public void AdLink_CandyS (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		// These store links repeat the AdLink_ handlers in AllLinks, so a changed address must be
		// edited in both classes.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app01");
	}

	public void AdLink_FruitS (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app02");
	}

	public void AdLink_Ludo2017 (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app03");
	}

	public void AdLink_JewelsL (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app04");
	}

	public void AdLink_2048City (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app05");
	}

	public void AdLink_CandyF (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app06");
	}

	public void AdLink_LudoC (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app07");
	}

	public void AdLink_Subway (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app08");
	}

	public void AdLink_JewelsS (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app09");
	}

	public void AdLink_NinjaS (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app10");
	}

	/// <summary>
	/// Show downloaded ad when pressing button, after waitTime passes
	/// </summary>
	/// <param name="waitTime">Wait time.</param>
	private IEnumerator ShowCachedAd(float waitTime)
	{
		// A scaled-time wait: a Time.timeScale of 0 holds the interstitial back indefinitely.
		yield return new WaitForSeconds (waitTime);

		// Relies on the interstitial requested in AdIntCache.Awake; nothing in this class loads a
		// new one.
		SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd ();
}
}
