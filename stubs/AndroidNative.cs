// Stand-in for the Android AdMob and share plugin that the menu scripts call: plain banners, interstitials and a share
// sheet with no ad service or phone behind them. Each action is written as one line to standard output.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Pattern
{
	public static class Singleton<T> where T : new()
	{
		public static readonly T Instance = new T();
	}
}

public enum GADBannerSize { SMART_BANNER, MEDIUM_RECTANGLE }

/// <summary>
/// Loaded and on screen from its creation until hidden or destroyed.
/// </summary>
public class GoogleMobileAdBanner
{
	public readonly int id;

	internal GoogleMobileAdBanner(int id) { this.id = id; }

	public bool IsLoaded { get; internal set; } = true;

	public bool IsOnScreen { get; internal set; } = true;

	public void Show() => SetOnScreen(true);

	public void Hide() => SetOnScreen(false);

	void SetOnScreen(bool value)
	{
		if (value == IsOnScreen || !IsLoaded) return;
		IsOnScreen = value;
		Console.WriteLine($"banner {id} {(value ? "shown" : "hidden")}");
	}
}

public static class AndroidAdMob
{
	public static AndroidAdMobController Client => SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance;
}

public class AndroidAdMobController
{
	readonly List<GoogleMobileAdBanner> banners = new List<GoogleMobileAdBanner>();
	string interstitialUnitId;
	bool interstitialLoaded;

	public void Init(string adUnitId) => Console.WriteLine("AdMob init: " + adUnitId);

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		var banner = new GoogleMobileAdBanner(banners.Count + 1);
		banners.Add(banner);
		Console.WriteLine($"banner {banner.id} created: {size} at {anchor}");
		return banner;
	}

	public void DestroyBanner(int id)
	{
		banners[id - 1].IsOnScreen = banners[id - 1].IsLoaded = false;
		Console.WriteLine($"banner {id} destroyed");
	}

	public void SetInterstisialsUnitID(string adUnitId)
	{
		interstitialUnitId = adUnitId;
		Console.WriteLine("interstitial unit: " + adUnitId);
	}

	public void LoadInterstitialAd()
	{
		interstitialLoaded = interstitialUnitId != null;
		Console.WriteLine(interstitialLoaded ? "interstitial loaded" : "no interstitial unit set");
	}

	public void ShowInterstitialAd() => Console.WriteLine(interstitialLoaded ? "interstitial shown" : "no interstitial loaded");
}

public static class AndroidSocialGate
{
	public static void StartShareIntent(string title, string message, Texture2D image, string packageName) =>
		Console.WriteLine($"share sheet: {title} | {message.Replace("\n", "\\n")} | {(image == null ? "no image" : "with image")}");
}
