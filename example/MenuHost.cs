using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the menu: builds its scene, runs frames and delivers the taps that the command line names
/// ("Class.Method", or "Escape" to hold that key for a frame).
/// </summary>
public static class MenuHost
{
	static readonly Dictionary<string, MonoBehaviour> handlers = new Dictionary<string, MonoBehaviour>();

	public static void Main(string[] args)
	{
		BuildScene();
		Engine.RunFrames(5);
		foreach (var command in args)
		{
			Console.WriteLine("> " + command);
			if (command == "Escape") Engine.HoldKey(KeyCode.Escape);
			else Tap(command);
			Engine.RunFrames(100);
		}
	}

	/// <summary>
	/// Builds the objects as the scripts look them up, in an order in which each Awake finds what it needs:
	/// Ads/AdBANNER holds its script before MainMenu activates it, and the rectangle comes after MainMenu's Awake.
	/// </summary>
	public static void BuildScene()
	{
		Add<SoundManager>(WithAudio(new GameObject("SoundManager")));
		Add<MusicController>(WithAudio(new GameObject("MusicController")));
		var canvas = new GameObject("Canvas");
		var hotAds = Child(canvas, "HotAdsShow", true);
		foreach (var panel in new[] { "ExitAppAd", "RateApp", "MoreApp", "ShareApp", "01_CandyS", "02_FruitS", "03_Ludo2017",
			"04_JewelsL", "05_2048City", "06_CandyF", "07_LudoC", "08_Subway", "09_JewelsS", "10_NinjaS" })
			Child(hotAds, panel, false);
		var quickLinks = Child(canvas, "QuickLinks", true);
		foreach (var panel in new[] { "ExitAppAd", "RateApp", "MoreApp" }) Child(quickLinks, panel, false);
		Child(canvas, "Hide_AdRECT", false);
		var tutorial = Child(canvas, "Tutorial", true);
		var ads = new GameObject("Ads");
		Add<AdBANNER>(Child(ads, "AdBANNER", false));
		Add<MainMenu>(canvas);
		Add<AdRECT>(ads);
		Add<AdIntCache>(ads);
		Add<AllLinks>(hotAds);
		Add<QuickLinks>(quickLinks).sharePromoIMAGE = new Texture2D(1, 1); // blank placeholder for the promo art
		Add<CloseMETHOD>(hotAds.transform.Find("ExitAppAd").gameObject);
		Add<AnimationManager>(tutorial);
	}

	/// <summary>
	/// Calls a button handler as a Unity button does, with a Button where it takes one. An error is written, as Unity does.
	/// </summary>
	public static void Tap(string command)
	{
		var parts = command.Split('.');
		var target = parts.Length == 2 && handlers.TryGetValue(parts[0], out var found) ? found : null;
		var method = target?.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		var parameters = method?.GetParameters().Select(p => p.ParameterType).ToArray();
		var takesButton = parameters?.SequenceEqual(new[] { typeof(Button) }) == true;
		if (method == null || method.ReturnType != typeof(void) || parameters.Length > (takesButton ? 1 : 0))
		{
			Console.WriteLine("no such handler: " + command);
			return;
		}
		try { method.Invoke(target, takesButton ? new object[] { new Button() } : null); }
		catch (TargetInvocationException e) { Console.WriteLine($"error: {e.InnerException.GetType().Name}: {e.InnerException.Message}"); }
	}

	static GameObject WithAudio(GameObject gameObject)
	{
		gameObject.AddComponent<AudioSource>();
		return gameObject;
	}

	static GameObject Child(GameObject parent, string name, bool active)
	{
		var child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		child.SetActive(active);
		return child;
	}

	static T Add<T>(GameObject gameObject) where T : MonoBehaviour, new()
	{
		var component = gameObject.AddComponent<T>();
		handlers[typeof(T).Name] = component;
		return component;
	}
}
