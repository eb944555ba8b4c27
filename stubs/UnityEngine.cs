// Stand-in for the Unity engine: the scene, its scripts and the calls the game's scripts make.
// Engine plays the player's frame loop; what the game does is printed to standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void DontDestroyOnLoad(Object target)
		{
			((target as GameObject) ?? ((Component)target).gameObject).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get; private set; }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only sets the flag; unlike Unity, no OnEnable or OnDisable is sent.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 position;
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }
	public class Renderer : Behaviour { }
	public class SpriteRenderer : Renderer { }
	public class GUITexture : Behaviour { public Rect pixelInset; }

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Frames take no time here and only Engine.Wait moves the clock, so a timed call can run
		/// only inside Wait; in Unity, time passes with frames.
		/// </summary>
		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Call(Engine.time + time, this, methodName)); }
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(c => c.target == this && c.method == methodName); }
		public static void print(object message) { Debug.Log(message); }
	}

	/// <summary>The player's part: the frame loop, the clock with its timed calls, and the mouse.</summary>
	public static class Engine
	{
		internal class Call
		{
			public readonly float time; public readonly MonoBehaviour target; public readonly string method;
			public Call(float time, MonoBehaviour target, string method) { this.time = time; this.target = target; this.method = method; }
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static float time;
		internal static GameObject tapped;

		/// <summary>Start once on each new script, then Update, then OnGUI, on the live scripts of active GameObjects.</summary>
		public static void Frame()
		{
			// Awake and OnEnable are never sent here, and OnGUI runs once per frame, where Unity
			// may call it several times per frame.
			foreach (var message in new[] { "Start", "Update", "OnGUI" })
			{
				foreach (var script in scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				{
					if (!Live(script) || (message == "Start") == script.started) continue;
					script.started = true;
					Send(script, message);
				}
			}
		}

		/// <summary>Moves the clock on, running each Invoke that falls due, in time order.</summary>
		public static void Wait(float seconds)
		{
			float end = time + seconds;
			Call due;
			while ((due = invokes.Where(c => c.time <= end).OrderBy(c => c.time).FirstOrDefault()) != null)
			{
				invokes.Remove(due);
				time = due.time;
				if (Live(due.target)) Send(due.target, due.method);
			}
			time = end;
		}

		/// <summary>Presses the mouse for one frame, with the ray hitting the target.</summary>
		public static void Tap(GameObject target)
		{
			tapped = target;
			try { Frame(); } finally { tapped = null; }
		}

		/// <summary>Empties the scene, kept objects too, with the clock and the plug-in stand-ins' state.</summary>
		public static void Reset()
		{
			scene.Clear();
			invokes.Clear();
			time = 0;
			Application.loadedLevelName = null;
			Advertisements.Advertisement.isInitialized = false;
			Prime31.GoogleIAB.Reset();
			Prime31.AdMobAndroid.Reset();
		}

		internal static void Unload()
		{
			scene.RemoveAll(g => !g.kept);
			invokes.RemoveAll(c => !scene.Contains(c.target.gameObject));
		}

		static bool Live(MonoBehaviour script)
		{
			return script.enabled && Active(script.gameObject);
		}

		internal static bool Active(GameObject gameObject)
		{
			return scene.Contains(gameObject) && gameObject.activeInHierarchy;
		}

		static void Send(MonoBehaviour script, string message)
		{
			var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) method.Invoke(script, null);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Ray { public Vector3 origin; }

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>Hits the tapped object when it is active and has an enabled Collider.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			var collider = Engine.tapped != null && Engine.Active(Engine.tapped) ? Engine.tapped.GetComponent<Collider>() : null;
			hit = new RaycastHit { collider = collider != null && collider.enabled ? collider : null };
			return hit.collider != null;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.tapped != null; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
	}

	public static class GUI
	{
		public static Color contentColor;
		/// <summary>
		/// Draws nothing and ignores the position and style; only the text is printed.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Debug.Log("GUI.Label: " + text); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 x 720, so ScaleController's scale is always 1; Unity gives the real screen
		/// size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory for the process only, where Unity saves to disk; SetInt also prints each
		/// write.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var value) && value is int i ? i : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out var value) && value is string s ? s : defaultValue; }
		public static void DeleteAll() { values.Clear(); }

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Debug.Log("PlayerPrefs.SetInt: " + key + " = " + value);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Only records the name and drops every object that isn't kept; unlike Unity, nothing of
		/// the named scene is built, so Scenes.LoadPage builds pages by hand.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel: " + name);
			loadedLevelName = name;
			Engine.Unload();
		}

		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
