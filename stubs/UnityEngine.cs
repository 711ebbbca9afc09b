// Stand-in for the Unity engine, which can't run here: only the members that the scripts in src/ call,
// and the small player loop that they rely on (Awake, then Start, Invoke timers, scene loads).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public bool activeSelf = true;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// A new behaviour gets Awake at once and Start once its scene is built.
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T behaviour = new T();
			behaviour.gameObject = this;
			PlayerLoop.Call(behaviour, "Awake");
			PlayerLoop.starting.Add(behaviour);
			return behaviour;
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Timer { time = PlayerLoop.time + time, target = this, method = methodName });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	// The player: what Unity does between the scripts' calls.
	public static class PlayerLoop
	{
		internal class Timer
		{
			public float time;
			public MonoBehaviour target;
			public string method;
		}

		public static string scene;
		public static float time;
		internal static string levelToLoad;
		internal static List<MonoBehaviour> starting = new List<MonoBehaviour>();
		internal static List<Timer> invokes = new List<Timer>();
		static Action<string> buildScene;

		// A fresh launch of the game: no object or timer of the last one is left.
		public static void Launch(Action<string> build, string firstScene)
		{
			buildScene = build;
			invokes.Clear();
			time = 0f;
			Advertisements.Advertisement.isInitialized = false;
			Application.LoadLevel(firstScene);
			Run(0f);
		}

		// Lets time pass, calling each Invoke when its time comes.
		public static void Run(float seconds)
		{
			float end = time + seconds;
			while (true)
			{
				while (levelToLoad != null)
				{
					Load();
				}
				Timer next = null;
				foreach (Timer timer in invokes)
				{
					if (timer.time <= end && (next == null || timer.time < next.time))
					{
						next = timer;
					}
				}
				if (next == null)
				{
					break;
				}
				invokes.Remove(next);
				time = next.time;
				Call(next.target, next.method);
			}
			time = end;
		}

		// Drops every object that DontDestroyOnLoad did not keep, with its pending Invokes, and builds the scene.
		static void Load()
		{
			scene = levelToLoad;
			levelToLoad = null;
			invokes.RemoveAll(timer => !timer.target.gameObject.kept);
			buildScene(scene);
			List<MonoBehaviour> built = new List<MonoBehaviour>(starting);
			starting.Clear();
			foreach (MonoBehaviour behaviour in built)
			{
				Call(behaviour, "Start");
			}
		}

		internal static void Call(MonoBehaviour target, string method)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
			{
				info.Invoke(target, null);
			}
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Application
	{
		// Takes effect after the current call.
		public static void LoadLevel(string name)
		{
			PlayerLoop.levelToLoad = name;
		}

		// Stands in for the device's browser.
		public static void OpenURL(string url)
		{
			Debug.Log("Open " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUITexture
	{
		public Rect pixelInset;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}

// Stand-in for the Unity Ads service: it prints what it would show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool isInitialized;

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
			Debug.Log("Unity Ads started for " + gameId + (testMode ? " in test mode" : ""));
		}

		public static void Show()
		{
			Debug.Log("Unity Ads: showing an ad");
		}
	}
}
