/*
 * Plays the game in-process through Program.Launch and Program.Press and checks the line they
 * return (the scene, then the panel and remaining locks), PlayerPrefs, and the text the stubs log
 * to the console. Tests control billing through GoogleIAB.paidProducts and game time through
 * PlayerLoop.Run.
 */
using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

// Each test plays the game as the start joins it: a fresh install and launch, then button presses and time.
public class GameTests
{
	const string NoAdsSku = "com.mermaid.attack.simulator.noads";
	StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test: it sends console
	/// text into output and empties the static paid set and PlayerPrefs, which would otherwise
	/// carry over between tests.
	/// </summary>
	public GameTests()
	{
		Console.SetOut(output);
		GoogleIAB.paidProducts.Clear();
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// This counts non-overlapping occurrences: splitting "a x b x" on "x" gives three pieces, so
	/// two.
	/// </summary>
	int Count(string text)
	{
		return output.ToString().Split(text).Length - 1;
	}

	[Fact]
	public void LaunchOpensTheMenuWithNoAdAndKeepsProgress()
	{
		Assert.Equal("Menu: MenuPage Lock2 Lock3 Lock4 Lock5", Program.Launch());
		// Two seconds of game time let the menu's Invoke timers fire, giving one interstitial
		// request and one show-ad log, but the first visit shows nothing.
		PlayerLoop.Run(2f);
		Assert.Equal(1, Count("AdMob interstitial requested"));
		Assert.Equal(1, Count("in  Show ad..."));
		Assert.Equal(0, Count("AdMob interstitial shown") + Count("Unity Ads: showing"));

		// Launch keeps PlayerPrefs, so with 3 levels unlocked only Lock4 and Lock5 remain.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 3);
		Assert.Equal("Menu: MenuPage Lock4 Lock5", Program.Launch());
	}

	[Fact]
	public void MenuButtonsSwitchPanelsAndHomeReturnsToTheMenu()
	{
		Program.Launch();
		Assert.Equal("Menu: ThemeSelection Lock2 Lock3 Lock4 Lock5", Program.Press("MenuPlay"));
		Assert.Equal("Menu: LevelSelection Lock2 Lock3 Lock4 Lock5", Program.Press("BeachTheme"));
		Assert.Equal("Menu: MenuPage Lock2 Lock3 Lock4 Lock5", Program.Press("MenuHomeBtn"));
		Assert.Equal("Level1: MenuPage", Program.Press("Level1"));
		Assert.Equal("Menu: MenuPage Lock2 Lock3 Lock4 Lock5", Program.Press("Home"));
	}

	[Fact]
	public void LevelsOpenThroughLoadingOnlyWhenUnlocked()
	{
		Program.Launch();
		Assert.Equal("Menu: MenuPage Lock2 Lock3 Lock4 Lock5", Program.Press("Level2"));
		Assert.False(PlayerPrefs.HasKey("CurrentLevel"));
		Assert.Equal("Level1: MenuPage", Program.Press("Level1"));
		// The Loading scene is logged just before Level1, and the chosen level is saved as
		// CurrentLevel.
		Assert.Equal(1, Count("Scene Loading\nScene Level1"));
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));

		// This is changed mid-session, and the menu reload on Home picks it up: Level4 stays
		// locked while Level3 opens.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 3);
		Assert.Equal("Menu: MenuPage Lock4 Lock5", Program.Press("Home"));
		Assert.Equal("Menu: MenuPage Lock4 Lock5", Program.Press("Level4"));
		Assert.Equal("Level3: MenuPage", Program.Press("Level3"));
	}

	[Fact]
	public void PurchasesNeedPayment()
	{
		Program.Launch();
		Program.Press("NoAds");
		Assert.False(PlayerPrefs.HasKey("NoAdsBuy"));
		Assert.Equal(1, Count("failed: not paid"));

		// Only after both products are marked paid does the purchase store NoAdsBuy and the unlock
		// remove every lock, which lets Level5 open.
		GoogleIAB.paidProducts.Add(NoAdsSku);
		GoogleIAB.paidProducts.Add("com.mermaid.attack.simulator.unlocklevels");
		Program.Press("NoAds");
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Program.Press("UnlockLevels");
		Assert.Equal("Menu: MenuPage", Program.Press("Home"));
		Assert.Equal("Level5: MenuPage", Program.Press("Level5"));
		Assert.Equal(2, Count("in  Show ad..."));
		Assert.Equal(0, Count("AdMob interstitial shown") + Count("Unity Ads: showing"));
	}

	[Fact]
	public void PaidProductIsRestoredAtLaunch()
	{
		// The product is paid before launch, so the inventory query at launch sets NoAdsBuy and no
		// interstitial is requested.
		GoogleIAB.paidProducts.Add(NoAdsSku);
		Program.Launch();
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(0, Count("AdMob interstitial requested"));
	}

	[Fact]
	public void LaterMenuVisitsShowTheInterstitialThenUnityAds()
	{
		Program.Launch();
		PlayerLoop.Run(2f);
		Program.Press("Home");
		Assert.Equal(1, Count("AdMob interstitial shown"));
		Program.Press("Home");
		Assert.Equal(1, Count("Unity Ads: showing"));
		// The interstitial is still not ready 116 seconds later and becomes ready within one more
		// second, so the new request comes in that window.
		PlayerLoop.Run(116f);
		Assert.False(AdMobAndroid.isInterstitalReady());
		PlayerLoop.Run(1f);
		Assert.True(AdMobAndroid.isInterstitalReady());
	}

	[Fact]
	public void StoreUnderWaterAndMoreButtons()
	{
		Program.Launch();
		Assert.Equal("Store: MenuPage", Program.Press("StoreBtn"));
		Assert.Equal("UnderWaterScene: MenuPage", Program.Press("UnderWater"));
		Program.Press("More");
		// Store and UnderWater each load through Loading, which gives two matches, and More opens
		// the developer page through OpenURL.
		Assert.Equal(2, Count("Scene Loading\nScene"));
		Assert.Equal(1, Count("Open https://play.google.com/store/apps/developer?id=Sample+Studio"));
	}

	[Fact]
	public void MenuIsTrackedOnceAndUnityAdsStartAtLaunch()
	{
		Program.Launch();
		// Two menu visits still record StartMenu once and start Unity Ads only once, at launch.
		Program.Press("Home");
		Assert.Equal(1, PlayerPrefs.GetInt("StartMenu"));
		Assert.Equal(1, Count("done tracking for StartMenu="));
		Assert.Equal(1, Count("Unity Ads started for YOUR_ANDROID_GAME_ID"));
	}
}
