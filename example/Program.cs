// The host's part that Unity plays on a device: it builds each scene's objects, passes the player's
// typed button presses to the scene's ButtonActions, and shows what is on screen.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Set only in scenes other than Boot and Loading, and reset on every scene build, so Press
	/// refuses every button in those two scenes.
	/// </summary>
	static ButtonActions buttons;
	/// <summary>
	/// Cleared on each build, so Show lists only the current scene's objects.
	/// </summary>
	static List<GameObject> shown = new List<GameObject>();

	public static void Main()
	{
		Launch();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Press(line.Trim());
		}
	}

	// Loads the first scene and lets time run until the menu is up.
	public static string Launch()
	{
		PlayerLoop.Launch(BuildScene, "Boot");
		PlayerLoop.Run(0.5f);
		return Show();
	}

	public static string Press(string button)
	{
		// DeclaredOnly limits the lookup to methods declared on ButtonActions itself, so inherited
		// members such as Invoke can't be pressed by name.
		MethodInfo method = typeof(ButtonActions).GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		if (buttons == null || method == null)
		{
			Console.WriteLine("No button " + button + " here");
			return null;
		}
		method.Invoke(buttons, null);
		// Two seconds let any timers or scene load the press started run before the screen is
		// read.
		PlayerLoop.Run(2f);
		return Show();
	}

	static string Show()
	{
		// For example, in Menu with Lock2 hidden this gives "Menu: MenuPage ThemeSelection
		// LevelSelection Lock3 Lock4 Lock5".
		string screen = PlayerLoop.scene + ":";
		foreach (GameObject item in shown)
		{
			if (item.activeSelf)
			{
				screen += " " + item.name;
			}
		}
		Console.WriteLine(screen);
		return screen;
	}

	/// <summary>
	/// The player loop calls this on each load, and then calls Start on every component added here.
	/// </summary>
	static void BuildScene(string scene)
	{
		Console.WriteLine("Scene " + scene);
		buttons = null;
		shown.Clear();
		if (scene == "Boot")
		{
			GameObject configs = new GameObject("GameConfigs");
			configs.AddComponent<GameConfigs>();
			configs.AddComponent<AndroidInApps>();
			configs.AddComponent<UnityAdsExample>();
		}
		else if (scene == "Loading")
		{
			new GameObject("Loading").AddComponent<Loading>();
		}
		else
		{
			// Every scene except Boot and Loading gets the three pages, and only Menu adds the
			// locks.
			buttons = new GameObject("ButtonActions").AddComponent<ButtonActions>();
			buttons.MenuPage = Add("MenuPage");
			buttons.ThemeSelection = Add("ThemeSelection");
			buttons.LevelSelection = Add("LevelSelection");
			if (scene == "Menu")
			{
				CheckLevelLocks locks = new GameObject("CheckLevelLocks").AddComponent<CheckLevelLocks>();
				locks.Lock2 = Add("Lock2");
				locks.Lock3 = Add("Lock3");
				locks.Lock4 = Add("Lock4");
				locks.Lock5 = Add("Lock5");
				new GameObject("menuAdd").AddComponent<menuAdd>();
			}
		}
	}

	static GameObject Add(string name)
	{
		GameObject item = new GameObject(name);
		shown.Add(item);
		return item;
	}
}
