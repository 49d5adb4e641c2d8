// Stand-in for the Unity engine's static services (UnityEngine): Application and scene loading, Time (a fixed
// step), Input (set by the player frame by frame), PlayerPrefs (typed, kept in a file), Debug, Screen, Physics
// hit tests, the inspector attributes and WWW on local files. Written from what the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public enum SystemLanguage { English, Russian }

	public static class Application
	{
		public static int loadedLevel => Engine.LoadedLevel;
		public static string loadedLevelName => Engine.LoadedLevelName;
		public static void LoadLevel(string name) => Engine.RequestLoad(name);
		public static void OpenURL(string url) => Debug.Log("[open url] " + url);
		public static SystemLanguage systemLanguage => SystemLanguage.English;
	}

	public static class Time
	{
		static float scaled, unscaled;
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime => Engine.FrameTime * timeScale;
		public static float time => scaled;
		public static float realtimeSinceStartup => unscaled;
		public static int frameCount { get; private set; }
		internal static void Advance(float dt) { scaled += dt * timeScale; unscaled += dt; frameCount++; }
		internal static void Reset() { scaled = unscaled = 0; frameCount = 0; timeScale = 1f; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode { I, L, O, LeftControl }

	/// <summary>Set by the player each frame; one finger is the mouse, as Unity mirrors touches on a device.</summary>
	public static class Input
	{
		static bool held, down, up;
		static Vector3 mouse, lastMouse;
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

		public static Vector3 mousePosition => mouse;
		public static bool GetMouseButtonDown(int b) => b == 0 && down;
		public static bool GetMouseButtonUp(int b) => b == 0 && up;
		public static bool GetMouseButton(int b) => b == 0 && (held || down);
		public static bool GetKeyUp(KeyCode k) => keysUp.Contains(k);
		public static bool GetKey(KeyCode k) => keysDown.Contains(k);
		public static int touchCount => held || down || up ? 1 : 0;
		public static Touch GetTouch(int i) => new Touch
		{
			position = mouse,
			phase = down ? TouchPhase.Began : up ? TouchPhase.Ended : mouse != lastMouse ? TouchPhase.Moved : TouchPhase.Stationary
		};
		public static Touch[] touches => touchCount == 0 ? new Touch[0] : new[] { GetTouch(0) };

		/// <summary>The player's hand: move the pointer, press or release on this frame.</summary>
		public static void SetPointer(Vector3 position) => mouse = position;
		public static void Press() { down = true; held = true; }
		public static void Release() { up = true; held = false; }
		public static void Key(KeyCode k) { keysDown.Add(k); keysUp.Add(k); }
		internal static void EndFrame() { down = up = false; keysDown.Clear(); keysUp.Clear(); lastMouse = mouse; }
	}

	/// <summary>Typed as Unity keeps them: a key written as a string reads as 0 through GetInt.
	/// Kept in the file that GAME_PREFS names (default prefs.json in the working folder).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> store;
		static bool dirty;
		public static string FilePath = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "prefs.json";

		static Dictionary<string, JsonElement> Store
		{
			get
			{
				if (store != null) return store;
				store = File.Exists(FilePath)
					? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
					: new Dictionary<string, JsonElement>();
				return store;
			}
		}
		static void Set(string key, object v) { Store[key] = JsonSerializer.SerializeToElement(v); dirty = true; }

		public static void SetInt(string key, int v) => Set(key, v);
		public static void SetString(string key, string v) => Set(key, v ?? "");
		public static int GetInt(string key, int def = 0) =>
			Store.TryGetValue(key, out var e) ? e.ValueKind == JsonValueKind.Number ? e.GetInt32() : 0 : def;
		public static string GetString(string key, string def = "") =>
			Store.TryGetValue(key, out var e) ? e.ValueKind == JsonValueKind.String ? e.GetString() : "" : def;
		public static bool HasKey(string key) => Store.ContainsKey(key);
		public static void DeleteAll() { Store.Clear(); dirty = true; Save(); }
		public static void Save()
		{
			if (!dirty || store == null) return;
			string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			Directory.CreateDirectory(dir);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(store, new JsonSerializerOptions { WriteIndented = true }));
			dirty = false;
		}
		/// <summary>Forgets what is in memory, so the next read comes from the file (a new start of the game).</summary>
		public static void Reload() { store = null; dirty = false; }
		/// <summary>Every key with its value as the player prints it.</summary>
		public static IEnumerable<KeyValuePair<string, string>> All() =>
			Store.OrderBy(k => k.Key, StringComparer.Ordinal).Select(k => new KeyValuePair<string, string>(k.Key,
				k.Value.ValueKind == JsonValueKind.Array ? k.Value[0].ToString() : k.Value.ValueKind == JsonValueKind.String ? "\"" + k.Value.GetString() + "\"" : k.Value.ToString()));
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message);
		public static void LogError(object message) => Engine.Log(message);
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
		public static float dpi => 160f;
	}

	/// <summary>Hit tests the ray's point against the bounds of the colliders of active objects, nearest first; no simulation.
	/// The stand-in's camera ray starts in front of everything (there is no scene depth), so a maxDistance, a depth
	/// from the scene's own camera, isn't measured; of colliders at one depth the one made last (an object the
	/// scripts placed over the scene's blanks) is hit.</summary>
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.PositiveInfinity);
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			float best = float.PositiveInfinity;
			foreach (Collider c in Engine.FindObjects(typeof(Collider)))
			{
				if (!c.enabled) continue;
				Bounds b = c.bounds;
				if (!b.Contains2D(ray.origin)) continue;
				float d = b.min.z - ray.origin.z;
				if (d < 0 || d > best) continue;
				best = d;
				hit = new RaycastHit { collider = c, point = new Vector3(ray.origin.x, ray.origin.y, b.min.z) };
			}
			return hit.collider != null;
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

	/// <summary>WWW on a local file (file:// or a path) reads it; any other address can't be reached here and ends in an error.</summary>
	public sealed class WWW
	{
		/// <summary>As in Unity, a request is never done in the frame that made it: it is done from the next frame on.</summary>
		public bool isDone => Time.frameCount > frame;
		readonly int frame = Time.frameCount;
		public string error { get; }
		public Texture2D texture => error == null ? new Texture2D(2, 2) : null;
		public WWW(string url)
		{
			string path = url.StartsWith("file://") ? url.Substring(7) : url;
			try
			{
				if (path.Contains("://")) throw new IOException("no network here: " + url);
				File.ReadAllBytes(path);
			}
			catch (Exception e) { error = e.Message; }
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string name) => Application.LoadLevel(name);
	}
}

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
}
