using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Each test begins as a new start of the app: the last scene ends, the scripts' statics are cleared, and the
/// example's scene is built and runs a few frames. The stand-ins' output lines are what a player would see.
/// </summary>
public class MenuTests
{
	readonly StringWriter output = new StringWriter();

	public MenuTests() => StartApp();

	void StartApp()
	{
		// Destroys every behaviour left over from the previous test and empties the object list,
		// so GameObject.Find can't match an old object.
		SceneManager.LoadScene("none");
		AdBANNER.BannerSMART = null;
		AdRECT.BannerRECT = null;
		MainMenu.howManyPlayers = 0;
		// Output is captured only from here on, so the startup lines that Lines() returns belong
		// to this start alone, even when a test calls StartApp again.
		output.GetStringBuilder().Clear();
		Console.SetOut(output);
		MenuHost.BuildScene();
		// Five frames, or 0.1 s of game time, let every Start run before the test begins.
		Engine.RunFrames(5);
	}

	/// <summary>
	/// Each WriteLine ends in a line break, and RemoveEmptyEntries drops the empty piece that
	/// follows the last one.
	/// </summary>
	string[] Lines() => output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

	string[] TapAndRun(string handler, int frames)
	{
		// Clearing first means the result holds only what the tap and its frames write. With zero
		// frames, that is just the handler's own work and its coroutines up to their first yield.
		output.GetStringBuilder().Clear();
		MenuHost.Tap(handler);
		Engine.RunFrames(frames);
		return Lines();
	}

	/// <summary>
	/// GameObject.Find sees only active objects, so the Canvas is found that way and its panels,
	/// which are often inactive, through Transform.Find.
	/// </summary>
	static GameObject Panel(string path) => GameObject.Find("Canvas").transform.Find(path).gameObject;

	[Fact]
	public void MenuOpensWithBothBannersTheInterstitialAndMusic()
	{
		// BuildScene creates Ads/AdBANNER inactive, so being active here shows that a script
		// turned it on during startup.
		Assert.True(GameObject.Find("Ads").transform.Find("AdBANNER").gameObject.activeSelf);
		Assert.True(AdBANNER.BannerSMART.IsLoaded);
		Assert.True(AdRECT.BannerRECT.IsOnScreen);
		Assert.Contains("interstitial loaded", Lines());
		Assert.Contains("sound played: MusicController", Lines());
	}

	[Fact]
	public void BackInTheMenuTheBannersThatExistAreHidden()
	{
		var smart = AdBANNER.BannerSMART;
		var rect = AdRECT.BannerRECT;
		// Unlike StartApp, this keeps the banner statics, so the rebuilt scene starts with both
		// banners already made and put back on screen by the two Show calls.
		SceneManager.LoadScene("Menu");
		smart.Show();
		rect.Show();
		MenuHost.BuildScene();
		Assert.False(GameObject.Find("Ads").transform.Find("AdBANNER").gameObject.activeSelf);
		Assert.False(smart.IsOnScreen || rect.IsOnScreen);
	}

	[Fact]
	public void OnlyOneBannerIsOnScreenAtATime()
	{
		Assert.True(Panel("Hide_AdRECT").activeSelf);
		Assert.False(AdBANNER.BannerSMART.IsOnScreen);
		AdRECT.Hide();
		// One frame lets Update and any due coroutines react to the static Hide.
		Engine.RunFrames(1);
		Assert.False(Panel("Hide_AdRECT").activeSelf);
		Assert.True(AdBANNER.BannerSMART.IsOnScreen);
	}

	[Fact]
	public void ContinueAndEscapeCloseTheRectangle()
	{
		TapAndRun("CloseMETHOD.Continue_HideAdRECT", 0);
		Assert.False(AdRECT.BannerRECT.IsOnScreen);
		Assert.False(Panel("Hide_AdRECT").activeSelf);
		Assert.True(AdBANNER.BannerSMART.IsOnScreen);
		AdRECT.Show();
		// The key is held for the next frame only, because RunFrames clears it at the end of that
		// frame.
		Engine.HoldKey(KeyCode.Escape);
		Engine.RunFrames(1);
		Assert.False(AdRECT.BannerRECT.IsOnScreen);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void PickingPlayersShowsTheAdAndLoadsTheirScene(int players)
	{
		// Putting the smart banner on screen first means the last assertion shows that the handler
		// hid it.
		AdBANNER.Show();
		var lines = TapAndRun("MainMenu.Player_" + players, 0);
		Assert.Equal(players, MainMenu.howManyPlayers);
		Assert.Contains("interstitial shown", lines);
		Assert.Contains("scene loaded: Ludo_" + players, lines);
		Assert.False(AdBANNER.BannerSMART.IsOnScreen || AdRECT.BannerRECT.IsOnScreen);
	}

	[Fact]
	public void HotAdsButtonsOpenTheirPanelAndExitMenuClosesIt()
	{
		foreach (var panel in new[] { "RateApp", "MoreApp", "ShareApp", "01_CandyS", "02_FruitS", "03_Ludo2017", "04_JewelsL",
			"05_2048City", "06_CandyF", "07_LudoC", "08_Subway", "09_JewelsS", "10_NinjaS" })
		{
			// A method name can't begin with a digit, so numbered panels take an Ad prefix:
			// 01_CandyS is opened by AllLinks.Ad01_CandyS.
			TapAndRun("AllLinks." + (char.IsDigit(panel[0]) ? "Ad" + panel : panel), 0);
			Assert.True(Panel("HotAdsShow/" + panel).activeSelf, panel);
		}
		TapAndRun("AllLinks.ExitMenu", 0);
		Assert.False(Panel("HotAdsShow").activeSelf);
	}

	[Fact]
	public void StoreAndVideoLinksOpenTheirUrl()
	{
		var games = new[] { "CandyS", "FruitS", "Ludo2017", "JewelsL", "2048City", "CandyF", "LudoC", "Subway", "JewelsS", "NinjaS" };
		for (var i = 0; i < games.Length; i++)
		{
			// The :00 format pads to two digits: i = 0 gives app01 and i = 9 gives app10.
			var store = $"URL opened: https://play.google.com/store/apps/details?id=com.example.app{i + 1:00}";
			Assert.Contains(store, TapAndRun("AllLinks.AdLink_" + games[i], 0));
			Assert.Contains(store, TapAndRun("QuickLinks.AdLink_" + games[i], 0));
			Assert.Contains($"URL opened: https://youtu.be/example-video-{i + 1:00}", TapAndRun("AllLinks.YouTube_" + games[i], 0));
		}
	}

	[Fact]
	public void ExitButtonsOpenTheExitAdPanelOrQuit()
	{
		TapAndRun("AllLinks.ExitAppAd", 0);
		Assert.True(Panel("HotAdsShow/ExitAppAd").activeSelf);
		TapAndRun("QuickLinks.ExitAppAd", 0);
		Assert.True(Panel("QuickLinks/ExitAppAd").activeSelf);
		Assert.False(AdRECT.BannerRECT.IsOnScreen);
		Assert.Contains("app quit", TapAndRun("AllLinks.ExitApp", 0));
		Assert.Contains("app quit", TapAndRun("AnimationManager.CloseApp", 0));
		// Kept before the tap, because the static should be null afterwards while this object
		// still shows that the banner was destroyed.
		var rect = AdRECT.BannerRECT;
		Assert.Contains("app quit", TapAndRun("CloseMETHOD.CloseApp", 0));
		Assert.False(rect.IsLoaded);
		Assert.Null(AdRECT.BannerRECT);
	}

	[Theory]
	[InlineData("AllLinks.ExitAppAd", 1.2)]
	[InlineData("QuickLinks.ExitAppAd", 0.8)]
	public void ExitAdShowsTheInterstitialOnlyAfterItsDelay(string handler, double delay)
	{
		// Counts the delay in whole 0.02 s frames, so 1.2 s gives 60. Stopping two frames short
		// (58 frames, 1.16 s) and then running four more (1.24 s) checks on each side of the
		// delay, with room for float drift in Engine.time.
		var frames = (int)Math.Round(delay / 0.02);
		Assert.DoesNotContain("interstitial shown", TapAndRun(handler, frames - 2));
		Engine.RunFrames(4);
		Assert.Contains("interstitial shown", Lines());
	}

	[Fact]
	public void CloseMenuClosesTheExitAdPanelAndSwapsTheBanners()
	{
		TapAndRun("AllLinks.ExitAppAd", 0);
		TapAndRun("CloseMETHOD.CloseMenu", 0);
		Assert.False(Panel("HotAdsShow/ExitAppAd").activeSelf);
		Assert.False(AdRECT.BannerRECT.IsOnScreen);
		Assert.True(AdBANNER.BannerSMART.IsOnScreen);
	}

	[Fact]
	public void QuickLinksOpenTheirPanelOrTheShareSheetAndHideTheRectangle()
	{
		foreach (var panel in new[] { "RateApp", "MoreApp" })
		{
			AdRECT.Show();
			TapAndRun("QuickLinks." + panel, 0);
			Assert.True(Panel("QuickLinks/" + panel).activeSelf);
			Assert.False(AdRECT.BannerRECT.IsOnScreen);
		}
		AdRECT.Show();
		var share = Assert.Single(TapAndRun("QuickLinks.SharePROMO", 0), line => line.StartsWith("share sheet: "));
		Assert.StartsWith("share sheet: Send Game Link to Friend! | ", share);
		Assert.EndsWith(" | with image", share);
		Assert.False(AdRECT.BannerRECT.IsOnScreen);
	}

	[Fact]
	public void TutorialButtonsCloseThePanel()
	{
		foreach (var handler in new[] { "CloseMenu", "Next", "PlayTutorial" })
		{
			// Reopened on each pass, since the previous handler closed it.
			Panel("Tutorial").SetActive(true);
			TapAndRun("AnimationManager." + handler, 0);
			Assert.False(Panel("Tutorial").activeSelf, handler);
		}
	}

	[Fact]
	public void EveryHandlerPlaysTheClick()
	{
		var handlers = new[] { typeof(AllLinks), typeof(QuickLinks), typeof(AnimationManager), typeof(CloseMETHOD), typeof(MainMenu) }
			.SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
				.Where(method => method.ReturnType == typeof(void)).Select(method => type.Name + "." + method.Name));
		foreach (var handler in handlers)
		{
			// Each handler gets a fresh start, because some of them close panels, destroy the
			// rectangle or load another scene.
			StartApp();
			// The path tells the click (SoundManager) apart from the music (MusicController), and
			// exactly one click is expected per tap.
			Assert.True(TapAndRun(handler, 0).Count(line => line == "sound played: SoundManager") == 1, handler);
		}
	}

	[Fact]
	public void NoHandlerFailsBeforeTheRectangleExistsOrAfterItIsDestroyed()
	{
		// MainMenu.Awake runs before AdRECT's, so each start takes the first case.
		var lines = Lines().ToList();
		// Held through the first TapAndRun's one frame only, which comes after CloseApp, so Escape
		// is also handled when no rectangle exists.
		Engine.HoldKey(KeyCode.Escape);
		foreach (var handler in new[] { "CloseMETHOD.CloseApp", "QuickLinks.SharePROMO", "QuickLinks.ExitAppAd", "QuickLinks.RateApp",
			"QuickLinks.MoreApp", "CloseMETHOD.Continue_HideAdRECT", "CloseMETHOD.CloseMenu", "CloseMETHOD.CloseApp", "MainMenu.Player_2" })
			lines.AddRange(TapAndRun(handler, 1));
		// Tap writes handler exceptions with this prefix, and Engine.Guard writes those from
		// Start, Update and coroutines the same way, so this check covers both.
		Assert.DoesNotContain(lines, line => line.StartsWith("error: "));
	}
}
