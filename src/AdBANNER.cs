using UnityEngine;

/// <summary>
/// Display AdMob Banners
/// </summary>
public class AdBANNER : MonoBehaviour
{
	public const string MY_BANNERS_AD_UNIT_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX"; // Replace with your Ad Unit ID.
	/// <summary>
	/// Static so other menu scripts can show or hide it. It is null before Awake and after
	/// DestroySMART.
	/// </summary>
	public static GoogleMobileAdBanner BannerSMART;

	private void Awake()
	{
		// Initialize Google Mobile Ads
		AndroidAdMob.Client.Init (MY_BANNERS_AD_UNIT_ID);

		// Create crossPromotion banner
		BannerSMART = AndroidAdMob.Client.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
	}

	public static void DestroySMART()
	{
		AndroidAdMob.Client.DestroyBanner(BannerSMART.id);
		BannerSMART = null;
	}

	public static void Show()
	{
		BannerSMART.Show();
	}

	public static void Hide()
	{
		BannerSMART.Hide();
	}

	private void OnDestroy()
	{
	}

	// When menu is turned off, switch off banner
	private void OnDisable()
	{
		// Skipped once DestroySMART has cleared the reference.
		if (BannerSMART != null)
		{
			Hide();
		}
	}
}
