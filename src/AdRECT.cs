using UnityEngine;

/// <summary>
/// Display Rectangle AdMob Banners
/// </summary>
public class AdRECT : MonoBehaviour
{
	public const string MY_BANNERS_AD_UNIT_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX"; // Replace with your Ad Unit ID.
	/// <summary>
	/// Static so CloseMETHOD and QuickLinks can hide it. They null-check it, because DestroyRECT
	/// clears it.
	/// </summary>
	public static GoogleMobileAdBanner BannerRECT;

	private void Awake()
	{
		// Initialize Google Mobile Ads
		AndroidAdMob.Client.Init (MY_BANNERS_AD_UNIT_ID);

		// Create crossPromotion banner
		BannerRECT = AndroidAdMob.Client.CreateAdBanner(TextAnchor.MiddleCenter, GADBannerSize.MEDIUM_RECTANGLE);
	}

	public static void DestroyRECT()
	{
		AndroidAdMob.Client.DestroyBanner(BannerRECT.id);
		BannerRECT = null;
	}

	public static void Show()
	{
		BannerRECT.Show();
	}

	public static void Hide()
	{
		BannerRECT.Hide();
	}

	// When menu is turned off, switch off banner
	private void OnDisable()
	{
		if (BannerRECT != null)
		{
			Hide();
		}
	}
}
