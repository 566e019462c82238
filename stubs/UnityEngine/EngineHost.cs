// Stand-in for the Unity engine (UnityEngine): EngineHost is the host side of the engine (frames, scenes,
// lifecycle messages, coroutines, destroy, Instantiate); the player and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static event Action FrameUpdate;
		public static bool BuildingAssets;
		public static Vector3 MousePosition;
		public static bool QuitRequested { get; internal set; }
		public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed).ToArray();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Pending> destroys = new List<Pending>();
		internal static readonly HashSet<KeyCode> keysNow = new HashSet<KeyCode>(), keysNext = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static string loadedLevel = "", pendingLoad;
		static bool building;

		internal class Pending { public MonoBehaviour owner; public Object target; public string method; public double due; public int frame; }

		public static void RegisterScene(string name, Action build) => scenes[name] = build;
		public static void RegisterResource(string path, Object asset) => resources[path] = asset;
		public static void PressKey(KeyCode key) => keysNext.Add(key);

		public static void Reset()
		{
			foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear();
			keysNow.Clear(); keysNext.Clear(); keysBefore.Clear();
			pendingLoad = null; loadedLevel = ""; QuitRequested = false; building = false; BuildingAssets = false;
			MousePosition = Vector3.zero;
			Time.Reset();
		}

		// input runs after Start and before Update, where the player's input events and physics
		// messages come in a frame: what it adds starts on the next frame.
		public static void Step(float dt, Action input = null)
		{
			Time.Advance(dt);
			keysBefore.Clear(); keysBefore.UnionWith(keysNow);
			keysNow.Clear(); keysNow.UnionWith(keysNext); keysNext.Clear();
			var snap = behaviours.ToArray();
			foreach (var b in snap)
				if (!b.started && Live(b)) { b.started = true; var r = Call(b, "Start") as IEnumerator; if (r != null) StartRoutine(b, r, "Start"); }
			if (input != null) try { input(); } catch (Exception e) { Report(e); }
			foreach (var b in snap) if (b.started && Live(b)) Call(b, "Update");
			RunCoroutines();
			foreach (var p in invokes.Where(p => p.frame < Time.frameCount && p.due <= Time.timeD + 1e-6).ToArray())
			{
				invokes.Remove(p);
				if (p.owner) CallMessage(p.owner, p.method, null);
			}
			try { FrameUpdate?.Invoke(); } catch (Exception e) { Report(e); }
			foreach (var b in snap) if (b.started && Live(b)) Call(b, "LateUpdate");
			foreach (var p in destroys.Where(p => p.due <= Time.timeD + 1e-6).ToArray()) { destroys.Remove(p); DestroyNow(p.target); }
			Compact();
			if (pendingLoad != null) LoadScene(pendingLoad);
		}

		static bool Live(MonoBehaviour b) => !b.destroyed && b.awoken && b.enabled && b.go.activeInHierarchy;

		public static void LoadScene(string name)
		{
			pendingLoad = null;
			// Every live root object is destroyed here, with its coroutines and pending calls,
			// whereas Unity keeps objects that were passed to DontDestroyOnLoad.
			foreach (var go in objects.ToArray()) if (!go.destroyed && go.transform.parentT == null) DestroyTree(go);
			coroutines.Clear(); invokes.Clear(); destroys.Clear();
			Compact();
			loadedLevel = name;
			// A name that was never registered logs an error only after the old scene has been
			// torn down and loadedLevel has been set. Unity instead keeps the current scene
			// loaded.
			if (!scenes.TryGetValue(name, out var build)) { Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not registered."); return; }
			int start = objects.Count;
			building = true;
			try { build(); } catch (Exception e) { Report(e); } finally { building = false; }
			foreach (var go in objects.Skip(start).ToArray()) if (!go.destroyed && go.activeInHierarchy) AwakeObject(go);
		}

		// ---- lifecycle ----
		internal static bool CanAwake(GameObject go) => !go.isAsset && !building && go.activeInHierarchy;

		internal static void Awake(Component c)
		{
			if (c.awoken || c.destroyed) return;
			c.awoken = true;
			if (c is MonoBehaviour mb) Call(mb, "Awake");
		}
		static void AwakeObject(GameObject go) { foreach (var c in go.components.ToArray()) Awake(c); }
		static void AwakeTree(GameObject go)
		{
			if (go.destroyed || !go.active) return;
			AwakeObject(go);
			foreach (var ch in go.transform.children.ToArray()) AwakeTree(ch.gameObject);
		}

		internal static void HierarchyChanged(GameObject go, bool wasActive)
		{
			if (go.isAsset || go.destroyed) return;
			bool now = go.activeInHierarchy;
			if (now && !wasActive && !building) AwakeTree(go);
			if (!now && wasActive)
				foreach (var c in coroutines) if (c.owner.transform.IsChildOf(go.transform)) c.done = true;
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			if (methodCache.TryGetValue((type, name, args), out var m)) return m;
			for (var t = type; t != null && m == null; t = t.BaseType)
				foreach (var mi in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (mi.Name == name && mi.GetParameters().Length == args && !mi.ContainsGenericParameters) { m = mi; break; }
			return methodCache[(type, name, args)] = m;
		}

		internal static object Call(MonoBehaviour b, string name)
		{
			var m = FindMethod(b.GetType(), name, 0);
			return m == null ? null : Invoke(m, b, null);
		}

		internal static void CallMessage(MonoBehaviour b, string name, object arg)
		{
			var m0 = FindMethod(b.GetType(), name, 0);
			var m1 = FindMethod(b.GetType(), name, 1);
			if (m1 != null && (arg == null ? m0 == null : m1.GetParameters()[0].ParameterType.IsInstanceOfType(arg))) Invoke(m1, b, new[] { arg });
			else if (m0 != null) Invoke(m0, b, null);
		}

		static object Invoke(MethodInfo m, object target, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException ?? e); }
			return null;
		}

		internal static void Report(Exception e)
		{
			string first = (e.StackTrace ?? "").Split('\n')[0].Trim();
			Console.WriteLine(e.GetType().Name + ": " + e.Message + (first.Length > 0 ? " (" + first + ")" : ""));
		}

		// ---- coroutines ----
		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			if (routine == null) return null;
			if (!owner.go.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!"); return null; }
			var c = new Coroutine { owner = owner, method = method, root = routine };
			c.stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			while (!c.done)
			{
				if (c.stack.Count == 0) { c.done = true; return; }
				var top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); c.done = true; return; }
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				c.frame = Time.frameCount;
				c.wait = y;
				if (y is IEnumerator ie) { c.stack.Push(ie); continue; }
				if (y is WaitForSeconds w) c.until = Time.timeD + w.seconds;
				return;
			}
		}

		static bool Ready(Coroutine c)
		{
			if (c.frame >= Time.frameCount) return false;
			switch (c.wait)
			{
				case WaitForSeconds _: return Time.timeD + 1e-6 >= c.until;
				case Coroutine o: return o.done;
				case CustomYieldInstruction y: return !y.keepWaiting;
				default: return true;
			}
		}

		static void RunCoroutines()
		{
			foreach (var c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.go.activeInHierarchy) { c.done = true; continue; }
				if (Ready(c)) Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- destroy ----
		internal static void ScheduleDestroy(Object o, float delay)
		{
			if (o is null || o.destroyed) return;
			destroys.Add(new Pending { target = o, due = delay > 0 ? Time.timeD + delay : double.NegativeInfinity });
		}

		internal static void DestroyNow(Object o)
		{
			if (o is null || o.destroyed) return;
			if (o is GameObject go) { DestroyTree(go); return; }
			// Destroying a Transform removes its whole game object here. Unity refuses this and
			// logs an error telling the caller to destroy the game object instead.
			if (o is Transform t) { DestroyTree(t.gameObject); return; }
			if (o is Component c) { DestroyComponent(c); c.go.components.Remove(c); return; }
			o.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb && mb.awoken && !c.go.isAsset) Call(mb, "OnDestroy");
			c.destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			if (go.destroyed) return;
			foreach (var ch in go.transform.children.ToArray()) DestroyTree(ch.gameObject);
			foreach (var c in go.components.ToArray()) DestroyComponent(c);
			go.destroyed = true;
			go.transform.parentT?.children.Remove(go.transform);
		}

		static void Compact()
		{
			objects.RemoveAll(o => o.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
		{
			if (original is null || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
			var src = original as GameObject ?? (original as Component)?.go;
			if (src == null) return original.CloneAsset();
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var root = CopyTree(src, null, map);
			root.name = src.name + "(Clone)";
			root.transform.lp = pos ?? src.transform.position;
			root.transform.lr = rot ?? src.transform.rotation;
			foreach (var kv in map)
				if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)kv.Value, map);
			if (CanAwake(root)) AwakeTree(root);
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag, layer = src.layer, active = src.active };
			if (src.transform is RectTransform sr) { var r = (RectTransform)g.AddComponent(typeof(RectTransform)); r.sizeDelta = sr.sizeDelta; }
			var t = g.transform;
			t.lp = src.transform.lp; t.lr = src.transform.lr; t.ls = src.transform.ls;
			if (parent != null) { t.parentT = parent; parent.children.Add(t); }
			map[src] = g; map[src.transform] = t;
			foreach (var c in src.components.Skip(1))
			{
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				g.Attach(copy);
				map[c] = copy;
			}
			foreach (var ch in src.transform.children) CopyTree(ch.gameObject, t, map);
			return g;
		}

		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (!fieldCache.TryGetValue(src.GetType(), out var fields))
			{
				var l = new List<FieldInfo>();
				// Every instance field declared below Component is copied, private and
				// non-serialized ones included, delegates too. Unity's Instantiate copies only
				// serialized fields and leaves the rest at their defaults.
				for (var t = src.GetType(); t != typeof(Component); t = t.BaseType)
					l.AddRange(t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
				fieldCache[src.GetType()] = fields = l.ToArray();
			}
			foreach (var f in fields) f.SetValue(dst, Remap(f.GetValue(src), map));
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			switch (v)
			{
				case Object o: return map.TryGetValue(o, out var r) ? r : o is Material m ? m.CloneAsset() : o;
				case Events.UnityEventBase e: return e.Copy();
				case Array a when typeof(Object).IsAssignableFrom(a.GetType().GetElementType()):
					var na = (Array)a.Clone();
					for (int i = 0; i < na.Length; i++) na.SetValue(Remap(na.GetValue(i), map), i);
					return na;
				case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>)
						&& typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]):
					var nl = (IList)Activator.CreateInstance(v.GetType());
					foreach (var x in l) nl.Add(Remap(x, map));
					return nl;
				default: return v;
			}
		}
	}
}
