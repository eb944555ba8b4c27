using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part of loading the game's scenes, as their scene files would build them,
/// through the stand-in engine.
/// </summary>
public static class Scenes
{
	static readonly Type[] Pages = { typeof(MissionSelectPage1), typeof(StorePage), typeof(LevelCompletPage), typeof(LevelFailPage) };

	/// <summary>The first scene: one object with GameConfigs, AndroidInApps and UnityAdsExample.</summary>
	public static void Boot()
	{
		var boot = new GameObject("GameConfigs");
		boot.AddComponent<GameConfigs>();
		boot.AddComponent<AndroidInApps>();
		boot.AddComponent<UnityAdsExample>();
		Engine.Frame();
		Engine.Wait(0.2f);
	}

	/// <summary>The start: boots the game, then runs each token in turn.</summary>
	public static void Play(params string[] tokens)
	{
		Boot();
		foreach (var token in tokens) Run(token);
	}

	/// <summary>Name=N sets Status.Name, or else the PlayerPrefs int Name; a page script's name loads
	/// that page; any other token taps the object of that name.</summary>
	public static void Run(string token)
	{
		var pair = token.Split('=');
		var page = Pages.FirstOrDefault(p => p.Name == token);
		if (pair.Length == 2)
		{
			var field = typeof(Status).GetField(pair[0]);
			if (field != null) field.SetValue(null, int.Parse(pair[1]));
			else PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
		}
		else if (page != null) LoadPage(page);
		else Tap(token);
	}

	public static void LoadPage(Type script)
	{
		Application.LoadLevel(script.Name);
		var page = new GameObject(script.Name);
		page.AddComponent<Camera>();
		var component = page.AddComponent(script);
		foreach (var field in script.GetFields())
		{
			if (field.FieldType == typeof(GameObject)) field.SetValue(component, new GameObject(field.Name));
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(component, new GUIStyle());
		}
		if (component is MissionSelectPage1 missions) missions.AllLevels = Enumerable.Range(1, 12).Select(Mission).ToArray();
		Engine.Frame();
		Engine.Wait(3f);
		Engine.Frame();
	}

	/// <summary>Taps the active object of that name, adding a button so named where there is none;
	/// a tap that loads "Loading" plays that scene too.</summary>
	public static void Tap(string name)
	{
		Engine.Tap(GameObject.Find(name) ?? Button(name));
		if (Application.loadedLevelName == "Loading") Loading();
	}

	public static void Loading()
	{
		new GameObject("Loading").AddComponent<Loading>();
		Engine.Frame();
	}

	static GameObject Button(string name)
	{
		var button = new GameObject(name);
		button.AddComponent<BoxCollider>();
		return button;
	}

	/// <summary>A mission entry under its lock, which holds the lock sprite and collider.</summary>
	static GameObject Mission(int number)
	{
		var lockObject = Button("lock" + number);
		lockObject.AddComponent<SpriteRenderer>();
		var level = Button("level" + number);
		level.transform.parent = lockObject.transform;
		return level;
	}
}
