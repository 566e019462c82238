// Stand-in for the Unity engine (UnityEngine): Time, Input, Application, Resources, Debug, renderers, Animator,
// Camera, WWW, attributes; plus UnityEngine.SceneManagement, UnityEngine.Events and UnityEngine.Analytics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeD, unscaledD;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time => (float)timeD;
		public static float unscaledTime => (float)unscaledD;
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; private set; }
		internal static void Advance(float dt)
		{
			frameCount++;
			// Unity caps deltaTime at Time.maximumDeltaTime. Here any dt passes through scaled but
			// unclamped, so a long step moves time by its full length.
			unscaledDeltaTime = dt; deltaTime = dt * timeScale;
			timeD += deltaTime; unscaledD += dt;
		}
		internal static void Reset() { timeD = unscaledD = 0; deltaTime = unscaledDeltaTime = 0; timeScale = 1; frameCount = 0; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow,
		Mouse0 = 323, Mouse1, Mouse2
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => EngineHost.keysNow.Contains(key);
		public static bool GetKeyDown(KeyCode key) => EngineHost.keysNow.Contains(key) && !EngineHost.keysBefore.Contains(key);
		public static Vector3 mousePosition => EngineHost.MousePosition;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, Russian = 30, Spanish = 34, Unknown = 42, ChineseSimplified = 40, ChineseTraditional = 41 }

	public static class Application
	{
		public static string loadedLevelName => EngineHost.loadedLevel;
		public static void LoadLevel(string name) => EngineHost.pendingLoad = name;
		public static void Quit()
		{
			EngineHost.QuitRequested = true;
			foreach (var b in EngineHost.behaviours.ToArray()) if (!b.destroyed && b.awoken) EngineHost.Call(b, "OnApplicationQuit");
		}
		/// <summary>
		/// The URL is only printed. No browser opens, unlike Unity.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
		public static string persistentDataPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
				// The save folder comes from GAME_SAVE_DIR or a fixed folder under local
				// application data, and it is created on every read. Unity derives the path from
				// the company and product names.
				if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");
				Directory.CreateDirectory(p);
				return p;
			}
		}
		public static NetworkReachability internetReachability =>
			Environment.GetEnvironmentVariable("GAME_NETWORK") == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>
		/// The value is fixed at English whatever the machine's language, unlike Unity, which
		/// reports the system's language.
		/// </summary>
		public static SystemLanguage systemLanguage => SystemLanguage.English;
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get
			{
				var h = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
				return "d" + Convert.ToHexString(h).ToLowerInvariant();
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message?.ToString() ?? "Null");
		/// <summary>
		/// Warnings and errors print exactly like Log, without Unity's separate log types.
		/// </summary>
		public static void LogWarning(object message) => Log(message);
		public static void LogError(object message) => Log(message);
	}

	public static class Resources
	{
		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type type)
		{
			if (EngineHost.resources.TryGetValue(path, out var a) && !a.destroyed)
				return type.IsInstanceOfType(a) ? a : a is GameObject g && typeof(Component).IsAssignableFrom(type) ? g.GetComponent(type) : null;
			// Only registered assets, or text assets read from files under Resources, can load.
			// For any other type this returns null where Unity would load the built asset. If
			// several files share the name, the first in ordinal order wins.
			if (!type.IsAssignableFrom(typeof(TextAsset))) return null;
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path), dir = Path.GetDirectoryName(full);
			string file = File.Exists(full) ? full : Directory.Exists(dir)
				? Directory.GetFiles(dir, Path.GetFileName(full) + ".*").OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault() : null;
			if (file == null) return null;
			return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset(byte[] bytes) { data = bytes; }
		public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text)) { }
		public byte[] bytes => data;
		public string text => new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF');
		public override string ToString() => text;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Material() { }
		public Material(Material source) { color = source.color; name = source.name; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		internal byte[] data;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public bool LoadImage(byte[] bytes)
		{
			data = bytes;
			// Read the size from a PNG header where there is one.
			if (bytes != null && bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
			{
				width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
				height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
			}
			// The bytes are stored but never decoded, and any non-empty array counts as success.
			// Unity returns false for data it can't read as an image.
			return bytes != null && bytes.Length > 0;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		/// <summary>
		/// The bounds are a fixed 1 by 1 box at the origin. Unity computes them from the sprite's
		/// rect and pixels per unit.
		/// </summary>
		public Bounds bounds => new Bounds(Vector3.zero, new Vector3(1, 1, 0));
	}

	public class Renderer : Component
	{
		Material mat = new Material();
		public bool enabled = true;
		/// <summary>
		/// Both getters return the same instance, whereas Unity's material getter gives this
		/// renderer its own copy of the shared material.
		/// </summary>
		public Material material { get => mat; set => mat = value; }
		public Material sharedMaterial { get => mat; set => mat = value; }
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public override Bounds bounds
		{
			get { var s = transform.lossyScale; return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), 0)); }
		}
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		bool playing;
		public bool isPlaying => playing;
		public void Play() => playing = true;
		public void Stop() => playing = false;
	}

	public struct AnimatorStateInfo
	{
		internal int hash;
		public int shortNameHash => hash;
	}

	public class Animator : Behaviour
	{
		int state;
		public static int StringToHash(string name)
		{
			uint h = 2166136261;
			foreach (char ch in name) h = (h ^ ch) * 16777619;
			return (int)h;
		}
		public void Play(string stateName) => Play(StringToHash(stateName), 0);
		public void Play(string stateName, int layer) => Play(StringToHash(stateName), layer);
		public void Play(int stateNameHash) => Play(stateNameHash, 0);
		public void Play(int stateNameHash, int layer) { if (layer <= 0) state = stateNameHash; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { hash = layer == 0 ? state : 0 };
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (var go in EngineHost.objects)
					if (!go.destroyed && go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c) return c;
				return null;
			}
		}
		/// <summary>
		/// The point comes back unchanged, with no projection by the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => p;
	}

	public class WWW : CustomYieldInstruction
	{
		readonly Task<byte[]> task;
		static readonly HttpClient http = new HttpClient();
		public readonly string url;
		public WWW(string url)
		{
			this.url = url;
			task = Task.Run(() =>
			{
				if (url.StartsWith("http://") || url.StartsWith("https://")) return http.GetByteArrayAsync(url);
				string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
				return File.ReadAllBytesAsync(path);
			});
		}
		public bool isDone => task.IsCompleted;
		public override bool keepWaiting => !task.IsCompleted;
		public string error => !task.IsCompleted ? null : task.IsFaulted ? task.Exception.GetBaseException().Message : null;
		public byte[] bytes => task.IsCompletedSuccessfully ? task.Result : new byte[0];
		public string text => Encoding.UTF8.GetString(bytes);
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
	}

	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int min, int max) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
	[AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public readonly string tooltip; public TooltipAttribute(string tooltip) { this.tooltip = tooltip; } }
	[AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name { get; internal set; } }
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
		public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName };
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		internal abstract UnityEventBase Copy();
	}

	public class UnityEvent : UnityEventBase
	{
		List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) => calls.Add(call);
		public void RemoveListener(UnityAction call) => calls.Remove(call);
		public void RemoveAllListeners() => calls.Clear();
		public void Invoke() { foreach (var c in calls.ToArray()) c(); }
		internal override UnityEventBase Copy() { var e = (UnityEvent)MemberwiseClone(); e.calls = new List<UnityAction>(calls); return e; }
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) => calls.Add(call);
		public void RemoveListener(UnityAction<T0> call) => calls.Remove(call);
		public void RemoveAllListeners() => calls.Clear();
		public void Invoke(T0 arg0) { foreach (var c in calls.ToArray()) c(arg0); }
		internal override UnityEventBase Copy() { var e = (UnityEvent<T0>)MemberwiseClone(); e.calls = new List<UnityAction<T0>>(calls); return e; }
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled, TooManyItems, SizeLimitReached, TooManyRequests, InvalidData, UnsupportedPlatform }
	public static class Analytics
	{
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			string data = eventData == null ? "" : string.Join(", ", eventData.Select(kv => kv.Key + "=" + kv.Value));
			// The event is only printed and Ok is always returned, with nothing sent.
			Console.WriteLine("Analytics: " + customEventName + " {" + data + "}");
			return AnalyticsResult.Ok;
		}
	}
}
