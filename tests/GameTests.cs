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

	static void Boot()
	{
		new GameObject("GameConfigs").AddComponent<GameConfigs>();
		Engine.Frame();
		Engine.Wait(0.2f);
	}

	[Fact]
	public void BootLoadsMenuAndAsksForAnInterstitialUnlessAdsAreBought()
	{
		Boot();
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.True(AdMobAndroid.isInterstitalReady());

		Engine.Reset();
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		Boot();
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.False(AdMobAndroid.isInterstitalReady());
	}
}
