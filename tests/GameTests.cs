using System;
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The jobs, run as the example runs them: a boot, then pages and taps.</summary>
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		Clean();
		// Debug.Log writes through Console, so from here every logged line of the test lands in
		// output.
		Console.SetOut(output);
	}

	static void Clean()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Status.currentlevel = Status.pointsScore = Status.bonus = Status.headShotsScore = 0;
		Loading.levelName = null;
	}

	int Printed(string line)
	{
		// Counts lines that begin with the text, so a prefix is enough: "GoogleIAB.queryInventory"
		// matches each query whatever SKUs follow it.
		return output.ToString().Split('\n').Count(l => l.StartsWith(line));
	}

	[Fact]
	public void BootLoadsMenuAndAsksForAnInterstitialUnlessAdsAreBought()
	{
		Scenes.Boot();
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.True(AdMobAndroid.isInterstitalReady());

		// Reset clears the scene and the plug-in state but not PlayerPrefs, so the NoAdsBuy flag
		// set next is seen by the second boot.
		Engine.Reset();
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		Scenes.Boot();
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.False(AdMobAndroid.isInterstitalReady());
	}

	[Fact]
	public void UnityAdsStartsAtBootAndAnAdFollowsTheWonPage()
	{
		Scenes.Play("LevelCompletPage");
		Assert.True(Advertisement.isInitialized);
		Assert.Equal(1, Printed("AdMob: interstitial shown"));
	}

	[Fact]
	public void ShowAdGivesNoneAfterNoAdsElseTheInterstitialWhenReadyElseUnityAds()
	{
		Scenes.Play("LevelFailPage");
		Assert.Equal(1, Printed("AdMob: interstitial shown"));
		Scenes.Run("LevelFailPage");
		Assert.Equal(1, Printed("Unity Ads: ad shown"));
		// Moves the clock 240 seconds so that any Invoke due by then runs before readiness is
		// checked.
		Engine.Wait(240);
		Assert.True(AdMobAndroid.isInterstitalReady());

		PlayerPrefs.SetInt("NoAdsBuy", 1);
		Scenes.Run("LevelFailPage");
		Assert.Equal(1, Printed("AdMob: interstitial shown"));
		Assert.Equal(1, Printed("Unity Ads: ad shown"));
	}

	[Fact]
	public void MoreGamesOnTheLostPageOpensTheDeveloperPage()
	{
		Scenes.Play("LevelFailPage", "moregames");
		Assert.Equal(1, Printed("OpenURL: https://play.google.com/store/apps/developer"));
	}

	[Fact]
	public void UnpaidPurchaseUnlocksNothingAndQueriesAgainWhileAPaidOneUnlocks()
	{
		Scenes.Play("StorePage", "Buybtn1");
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		// Counts every inventory query printed since output was captured, including the one made
		// at boot.
		Assert.Equal(2, Printed("GoogleIAB.queryInventory"));

		GoogleIAB.setPaid("com.seldevia.nightsniper.unlockguns");
		Scenes.Run("Buybtn1");
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
	}

	[Theory]
	[InlineData("noadsbtn", "noads", 1, 0, 0)]
	[InlineData("Buybtn1", "unlockguns", 0, 5, 0)]
	[InlineData("Buybtn2", "unlocklevels", 0, 0, 12)]
	[InlineData("Buybtn3", "unlockall", 0, 5, 12)]
	public void EachProductUnlocksItsPartOnPurchaseAndOnRestore(string button, string product, int noAds, int guns, int missions)
	{
		// Each product is checked twice. In one pass it is bought with its store button. In the
		// other it is found already paid by the boot-time query. Both must give the same unlocks.
		foreach (var restore in new[] { false, true })
		{
			// Cleans again on each pass so the first pass's prefs and paid products don't carry
			// over; the constructor cleans only once.
			Clean();
			GoogleIAB.setPaid("com.seldevia.nightsniper." + product);
			if (restore) Scenes.Boot(); else Scenes.Play("StorePage", button);
			Assert.Equal(noAds, PlayerPrefs.GetInt("NoAdsBuy"));
			Assert.Equal(guns, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
			Assert.Equal(missions, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		}
	}

	[Fact]
	public void StoreHomeLoadsTheMenu()
	{
		Scenes.Play("StorePage", "homebtn");
		// Compared without regard to case, so "menupage" would pass too.
		Assert.Equal("MenuPage", Application.loadedLevelName, ignoreCase: true);
	}

	[Fact]
	public void NewPlayerHasTheFirstMissionOpenAndChoosingItStartsIt()
	{
		Scenes.Play("MissionSelectPage1");
		var first = GameObject.Find("level1");
		// A new player has TotalUnlockedMissions 0, since GetInt defaults to 0, yet the first lock
		// is expected hidden and untappable.
		Assert.False(first.transform.parent.GetComponent<SpriteRenderer>().enabled);
		Assert.False(first.transform.parent.GetComponent<BoxCollider>().enabled);
		// Find skips objects whose parent is inactive, so null means either level2 or its lock2
		// parent was set inactive.
		Assert.Null(GameObject.Find("level2"));
		Assert.True(GameObject.Find("lock2").GetComponent<SpriteRenderer>().enabled);

		Scenes.Run("level1");
		Assert.Equal("level1", Application.loadedLevelName);
		Assert.Equal(1, Status.currentlevel);
	}

	[Fact]
	public void LockedMissionIsRefused()
	{
		// TotalUnlockedMissions is not a Status field, so Run stores it in PlayerPrefs; tapping
		// the locked level4 must leave the page loaded and no level named for Loading.
		Scenes.Play("TotalUnlockedMissions=3", "MissionSelectPage1", "level4");
		Assert.Equal("MissionSelectPage1", Application.loadedLevelName);
		Assert.Null(Loading.levelName);
	}

	[Fact]
	public void WonPageMovesProgressOnAndNextGoesThroughLoadingToUpgrades()
	{
		Scenes.Play("currentlevel=3", "LevelCompletPage");
		Assert.Equal(4, Status.currentlevel);
		Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Scenes.Run("nextbtn");
		Assert.Equal(1, Printed("LoadLevel: Loading"));
		Assert.Equal("UpgradePage", Application.loadedLevelName);
	}

	[Fact]
	public void WonPageOnlyRaisesTheMissionAndGunCounts()
	{
		// With 5 missions already open, winning mission 1 must not lower the count to 2.
		Scenes.Play("TotalUnlockedMissions=5", "currentlevel=1", "LevelCompletPage");
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));

		// Each pair gives the mission reached and the gun count expected after winning the mission
		// before it, e.g. winning 6 reaches 7 and gives 3 guns.
		foreach (var (reached, guns) in new[] { (7, 3), (9, 4), (11, 5) })
		{
			Scenes.Run("currentlevel=" + (reached - 1));
			Scenes.Run("LevelCompletPage");
			Assert.Equal(guns, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		}
		// Winning an earlier mission afterwards must not drop the guns from 5.
		Scenes.Run("currentlevel=6");
		Scenes.Run("LevelCompletPage");
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
	}

	[Fact]
	public void WonPageLabelsShowTheScores()
	{
		Scenes.Play("pointsScore=1200", "bonus=300", "headShotsScore=4", "LevelCompletPage");
		// The three labels must appear on consecutive lines, in this order, joined by the line end
		// that Console.WriteLine writes.
		Assert.Contains(string.Join(Environment.NewLine, "GUI.Label: 1200", "GUI.Label: 300", "GUI.Label: 4"), output.ToString());
	}

	[Fact]
	public void RetryOnTheLostPageReplaysTheChosenMission()
	{
		Scenes.Play("TotalUnlockedMissions=3", "MissionSelectPage1", "level3", "LevelFailPage", "Retrybtn");
		Assert.Equal("level3", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingLoadsTheNamedLevel()
	{
		// Setting the static directly takes the place of a page naming the level before it loads
		// "Loading".
		Loading.levelName = "level5";
		Scenes.Loading();
		Assert.Equal("level5", Application.loadedLevelName);
	}
}
