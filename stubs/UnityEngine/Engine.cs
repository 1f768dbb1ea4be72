// Stand-in of the Unity engine, not Unity: its services (time, prefs, levels, input, physics, sound, GUI, resources)
// and the components that the game's scripts use, each as plain as the scripts allow.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 800, height = 480, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// held in memory
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static bool HasKey(string key) => prefs.ContainsKey(key);
	}

	public static class Application
	{
		static string next;
		public static string loadedLevelName = "";
		public static List<string> openedURLs = new List<string>();
		public static bool quitted;
		public static void LoadLevel(string name) => next = name;
		public static void OpenURL(string url) => openedURLs.Add(url);
		public static void Quit() => quitted = true;

		// at the end of the frame: the objects of the level left go, but those kept with DontDestroyOnLoad
		internal static void load()
		{
			if (next == null)
				return;
			loadedLevelName = next;
			next = null;
			foreach (GameObject g in GameObject.all.ToList())
				if (!g.keptOnLoad)
					g.destroy();
			Host.onLevel?.Invoke(loadedLevelName);
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static bool mouse;
		internal static KeyCode key;
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) => mouse;
		public static bool GetMouseButton(int button) => mouse;
		public static bool GetKeyDown(KeyCode pressed) => pressed != KeyCode.None && pressed == key;
	}

	public class Camera : Component
	{
		public static Camera main => GameObject.live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		// a plain camera looking along +z: a screen point is the world point in front of it
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = new Vector3(position.x, position.y, transform.position.z), direction = new Vector3(0, 0, 1) };
	}

	public static class Physics
	{
		// the nearest active box collider under the ray, which goes along +z as the camera's do
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			BoxCollider box = GameObject.live().SelectMany(g => g.components.OfType<BoxCollider>())
				.Where(b => Math.Abs(b.transform.position.x - ray.origin.x) <= b.size.x / 2 && Math.Abs(b.transform.position.y - ray.origin.y) <= b.size.y / 2 && b.transform.position.z >= ray.origin.z)
				.OrderBy(b => b.transform.position.z).FirstOrDefault();
			hitInfo = new RaycastHit { transform = box?.transform };
			return box != null;
		}
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public enum ForceMode { Acceleration }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force * Time.deltaTime;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public List<AudioClip> played = new List<AudioClip>();
		public void Play() => played.Add(clip);
		public void PlayOneShot(AudioClip oneShot) => played.Add(oneShot);
	}

	public class Material : Object
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string propertyName, float value) => floats[propertyName] = value;
		public float GetFloat(string propertyName) => floats.GetValueOrDefault(propertyName);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		static GUISkin _skin = new GUISkin();
		public static GUISkin skin { get => _skin; set => _skin = value ?? new GUISkin(); }

		// what the labels drew in this frame
		public static List<string> drawn = new List<string>();
		public static void Label(Rect position, string text) => drawn.Add(text);
	}

	// OnGUI is called once for each event: the layout, then the repaint
	public enum EventType { Repaint, Layout }

	public class Event
	{
		public static Event current;
		public EventType type;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		// the game's src/Assets/Resources, shipped beside the build: a text file, or a placeholder prefab
		public static Object Load(string path)
		{
			string file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources"), path + ".*").FirstOrDefault();
			if (file == null)
				return null;
			if (Path.GetExtension(file) != ".prefab")
				return new TextAsset { name = path, text = File.ReadAllText(file) };
			GameObject prefab = new GameObject(path);
			GameObject.all.Remove(prefab);
			return prefab;
		}
	}

	public class AndroidJavaObject
	{
	}
}
