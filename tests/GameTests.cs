using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Status.currentlevel = Status.pointsScore = Status.bonus = Status.headShotsScore = 0;
		Loading.levelName = null;
		Console.SetOut(output);
	}

	[Fact]
	public void BootLoadsMenuAndAsksForAnInterstitialUnlessAdsAreBought()
	{
		Scenes.Boot();
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.True(AdMobAndroid.isInterstitalReady());

		Engine.Reset();
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		Scenes.Boot();
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.False(AdMobAndroid.isInterstitalReady());
	}

	[Fact]
	public void WonPageMovesProgressOnAndNextGoesThroughLoadingToUpgrades()
	{
		Scenes.Boot();
		Status.currentlevel = 3;
		Scenes.Run("LevelCompletPage");
		Assert.Equal(4, Status.currentlevel);
		Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Scenes.Run("nextbtn");
		Assert.Equal("UpgradePage", Application.loadedLevelName);
		Assert.Contains("LoadLevel: Loading", output.ToString());
	}
}
