/*
 * Button handlers for a panel of promotion entries, meant to be wired to UI buttons. Every handler
 * first plays the shared click sound from SoundManager.buttonAudioSource, then does one thing:
 * hides its own panel, quits, activates a named child under the scene object "Canvas", or opens an
 * external page with Application.OpenURL. ExitAppAd alone has a delayed step: it shows an overlay
 * and starts ShowCachedAd, which waits and then asks the AndroidAdMobController singleton for an
 * interstitial. The click sound and the "Canvas" hierarchy must exist before any handler runs, or
 * the call throws a NullReferenceException.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Hot Ads Panel Button Actions
/// </summary>
public class AllLinks : MonoBehaviour
{
	public static ButtonActionController Click;

	public Texture2D shareTexture;

	/// <summary>
	/// Returns to Start Menu
	/// </summary>
	public void ExitMenu()
	{
		SoundManager.buttonAudioSource.Play();
		// Deactivating this GameObject also stops every coroutine this component started, so
		// closing the panel within 1.2 seconds of ExitAppAd cancels the pending interstitial.
		gameObject.SetActive(false); // De-activate HotExitGames panel
	}

	/// <summary>
	/// Button ACTIONS
	/// </summary>
	public void ExitApp()
	{
		SoundManager.buttonAudioSource.Play();
		// Application.Quit is ignored in the Editor and only takes effect in a built player.
		Application.Quit();
	}

	public void ExitAppAd()
	{
		SoundManager.buttonAudioSource.Play();
		// GameObject.Find only finds an active object named "Canvas", while Transform.Find follows
		// the slash path below it and can reach an inactive child; a missing name makes the
		// .gameObject access throw.
		GameObject.Find("Canvas").transform.Find("HotAdsShow/ExitAppAd").gameObject.SetActive(true);
		// The overlay appears at once and the interstitial follows 1.2 seconds later; the
		// coroutine runs on this component, so this GameObject must stay active until then.
		StartCoroutine(ShowCachedAd(1.2f));
	}

	public void RateApp()
	{
		SoundManager.buttonAudioSource.Play();
		// The rate, more-apps and share handlers differ only in which child of HotAdsShow they
		// activate; none of them deactivates the others, so several overlays can be active at
		// once.
		GameObject.Find("Canvas").transform.Find("HotAdsShow/RateApp").gameObject.SetActive(true);
	}

	public void MoreApp()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/MoreApp").gameObject.SetActive(true);
	}

	public void ShareApp()
	{
		SoundManager.buttonAudioSource.Play();

		GameObject.Find("Canvas").transform.Find("HotAdsShow/ShareApp").gameObject.SetActive(true);
	}
	/// <summary>
	/// Button ACTIONS
	/// </summary>
	public void Ad01_CandyS()
	{
		SoundManager.buttonAudioSource.Play();
		// Each numbered handler activates the HotAdsShow child named after the method without its
		// "Ad" prefix, e.g. Ad01_CandyS opens "HotAdsShow/01_CandyS"; renaming that child in the
		// scene requires changing the matching string here.
		GameObject.Find("Canvas").transform.Find("HotAdsShow/01_CandyS").gameObject.SetActive(true);
	}

	public void Ad02_FruitS()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/02_FruitS").gameObject.SetActive(true);
	}

	public void Ad03_Ludo2017()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/03_Ludo2017").gameObject.SetActive(true);
	}

	public void Ad04_JewelsL()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/04_JewelsL").gameObject.SetActive(true);
	}

	public void Ad05_2048City()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/05_2048City").gameObject.SetActive(true);
	}

	public void Ad06_CandyF()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/06_CandyF").gameObject.SetActive(true);
	}

	public void Ad07_LudoC()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/07_LudoC").gameObject.SetActive(true);
	}

	public void Ad08_Subway()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/08_Subway").gameObject.SetActive(true);
	}

	public void Ad09_JewelsS()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/09_JewelsS").gameObject.SetActive(true);
	}

	public void Ad10_NinjaS()
	{
		SoundManager.buttonAudioSource.Play();
		GameObject.Find("Canvas").transform.Find("HotAdsShow/10_NinjaS").gameObject.SetActive(true);
	}

	/// <summary>
	/// Button ACTIONS
	/// </summary>
	public void AdLink_CandyS (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		// OpenURL passes the address to the platform to open; the game keeps running.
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
	/// Button ACTIONS
	/// </summary>
	public void YouTube_CandyS (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		// The YouTube_ handlers use the same suffixes as the AdLink_ and numbered panel handlers,
		// so each entry has a panel, a store link and a video link; keep all three in step when
		// adding or removing an entry.
		Application.OpenURL("https://youtu.be/example-video-01");
	}

	public void YouTube_FruitS (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://youtu.be/example-video-02");
	}

	public void YouTube_Ludo2017 (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://youtu.be/example-video-03");
	}

	public void YouTube_JewelsL (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://youtu.be/example-video-04");
	}

	public void YouTube_2048City (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://youtu.be/example-video-05");
	}

	public void YouTube_CandyF (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://youtu.be/example-video-06");
	}

	public void YouTube_LudoC (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://youtu.be/example-video-07");
	}

	public void YouTube_Subway (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://youtu.be/example-video-08");
	}

	public void YouTube_JewelsS (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://youtu.be/example-video-09");
	}

	public void YouTube_NinjaS (Button button)
	{
		SoundManager.buttonAudioSource.Play();
		Application.OpenURL("https://youtu.be/example-video-10");}

	/// <summary>
	/// Show downloaded ad when pressing button, after waitTime passes
	/// </summary>
	/// <param name="waitTime">Wait time.</param>
	private IEnumerator ShowCachedAd(float waitTime)
	{
		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the wait never ends and
		// no interstitial is shown.
		yield return new WaitForSeconds (waitTime);

		// Shows the interstitial that AdIntCache.Awake asked this singleton to load; this class
		// never loads one itself.
		SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd ();
}

}
