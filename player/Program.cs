// The start: plays the Unity player's part for the game's scripts (scenes, frames, input), read
// from standard input one command a line. See README.md for the commands.
using System;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	public static class Program
	{
		/// <summary>
		/// One frame of a 60-per-second player, about 16.67 ms; it is both the step passed to the
		/// engine and the pace Frames keeps.
		/// </summary>
		const float FrameTime = 1f / 60f;

		public static int Main ()
		{
			// UTF-8 both ways, so labels and command arguments outside ASCII pass through intact.
			Console.OutputEncoding = Encoding.UTF8;
			Console.InputEncoding = Encoding.UTF8;
			return Run (Console.In);
		}

		/// <summary>Loads StartUp and plays the commands; 0 at end of input or on Application.Quit.</summary>
		public static int Run (TextReader input)
		{
			Scenes.Register ();
			EngineHost.LoadScene ("StartUp");
			return Continue (input);
		}

		/// <summary>Plays the commands in the scene that is loaded.</summary>
		public static int Continue (TextReader input)
		{
			string line;
			// QuitRequested is checked before each read, so a quit raised by a command stops the
			// loop without consuming more lines; end of input (ReadLine gives null) also ends it.
			while (!EngineHost.QuitRequested && (line = input.ReadLine ()) != null) {
				line = line.Trim ();
				if (line.Length == 0 || line.StartsWith ("#"))
					continue;
				// A failing command is printed as an error and the next line still runs, so a
				// missing object or a bad argument does not end the session.
				try {
					Execute (line);
				} catch (Exception e) {
					Console.WriteLine ("error: " + e.Message);
				}
			}
			return 0;
		}

		static void Execute (string line)
		{
			// Runs of spaces collapse, so "wait  2" equals "wait 2"; a missing argument surfaces
			// as an index error that Continue reports.
			string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string[] args = words.Skip (1).ToArray ();
			switch (words [0]) {
			case "wait":
				Frames (Number (args [0]));
				break;
			case "call":
				// The target and arguments are resolved now, and the method is invoked inside the
				// next frame.
				Frames (0, Call (args));
				break;
			case "click":
				// Down, up and click in that order within one frame, each walked up from the named
				// object on its own.
				Frames (0, () => {
					Pointer<IPointerDownHandler> (args [0], (h, e) => h.OnPointerDown (e));
					Pointer<IPointerUpHandler> (args [0], (h, e) => h.OnPointerUp (e));
					Pointer<IPointerClickHandler> (args [0], (h, e) => h.OnPointerClick (e));
				});
				break;
			case "hold":
				// Down in the first of the held frames, then up in one more frame; "hold X 1" is
				// 60 frames held plus one to release.
				Frames (Number (args [1]), () => Pointer<IPointerDownHandler> (args [0], (h, e) => h.OnPointerDown (e)));
				Frames (0, () => Pointer<IPointerUpHandler> (args [0], (h, e) => h.OnPointerUp (e)));
				break;
			case "drag":
				// Each Pointer call builds its own event, so only the end event is shifted DX
				// along x; the begin event keeps the object's own position.
				Frames (0, () => {
					Pointer<IBeginDragHandler> (args [0], (h, e) => h.OnBeginDrag (e));
					Pointer<IEndDragHandler> (args [0], (h, e) => {
						e.position += new Vector2 (Number (args [1]), 0);
						h.OnEndDrag (e);
					});
				});
				break;
			case "key":
				// A key held SECONDS (one frame where none are given) is down in each of those frames.
				var key = (KeyCode)Enum.Parse (typeof(KeyCode), args [0], true);
				for (int i = FrameCount (args.Length > 1 ? Number (args [1]) : 0); i > 0; i--) {
					EngineHost.PressKey (key);
					Frames (0);
				}
				break;
			case "touch":
				Touch (args [0], args.Length > 1 ? args [1] : null);
				break;
			case "type":
				((Text)Component (Find (args [0]), typeof(Text))).text = string.Join (" ", args.Skip (1));
				break;
			case "show":
				Show ();
				break;
			case "record":
				Record (args [0]);
				break;
			default:
				Console.WriteLine ("unknown command: " + words [0]);
				break;
			}
		}

		static float Number (string text)
		{
			return float.Parse (text, CultureInfo.InvariantCulture);
		}

		/// <summary>How many frames that many seconds take, at least one.</summary>
		static int FrameCount (float seconds)
		{
			// Rounded to the nearest frame and never below one: 0 or a negative gives 1 frame, 0.5
			// gives 30, 2 gives 120.
			return Math.Max (1, (int)Math.Round (seconds / FrameTime));
		}

		/// <summary>Runs the frames of that many seconds, at least one, paced as a player's
		/// 60 frames a second, so that work the scripts hand to other threads keeps up; the
		/// input comes in the first frame, as input events do.</summary>
		static void Frames (float seconds, Action input = null)
		{
			int count = FrameCount (seconds);
			var clock = Stopwatch.StartNew ();
			for (int i = 0; i < count && !EngineHost.QuitRequested; i++) {
				EngineHost.Step (FrameTime, i == 0 ? input : null);
				// How far the loop is ahead of real time after frame i; with 5 ms spent after the
				// first frame, 16.67 - 5 truncates to 11 and the loop sleeps 11 ms. After an
				// overrun this is zero or less and the next frame runs at once to catch up.
				int ahead = (int)((i + 1) * FrameTime * 1000 - clock.ElapsedMilliseconds);
				if (ahead > 0)
					Thread.Sleep (ahead);
			}
		}

		static string PathOf (Transform t)
		{
			return t.parent == null ? t.name : PathOf (t.parent) + "/" + t.name;
		}

		/// <summary>The scene object of that name (or path ending), an active one first.</summary>
		public static GameObject Find (string name)
		{
			// Matches an exact name or a path ending, so "ButtonBG/StartBtn" tells apart two
			// StartBtn objects; the leading slash stops "Btn" from matching "StartBtn".
			var found = EngineHost.Objects.Where (o => o.name == name || PathOf (o.transform).EndsWith ("/" + name)).ToList ();
			// An active match wins; failing that, the first inactive one in the order
			// EngineHost.Objects lists them.
			var best = found.FirstOrDefault (o => o.activeInHierarchy) ?? found.FirstOrDefault ();
			if (best == null)
				throw new InvalidOperationException ("no object " + name + " in scene " + Application.loadedLevelName);
			return best;
		}

		static Component Component (GameObject go, Type type)
		{
			var c = go.GetComponent (type);
			if (c == null)
				throw new InvalidOperationException (go.name + " has no " + type.Name);
			return c;
		}

		static Type GameType (string name)
		{
			// Searches the game scripts' assembly, then the engine's, for a Component type by
			// simple name; the first match wins.
			var type = new[] { typeof(MainUI).Assembly, typeof(GameObject).Assembly }
				.SelectMany (a => a.GetTypes ()).FirstOrDefault (t => t.Name == name && typeof(Component).IsAssignableFrom (t));
			if (type == null)
				throw new InvalidOperationException ("no component type " + name);
			return type;
		}

		/// <summary>What an OnClick or animation event wired in the inspector does.</summary>
		static Action Call (string[] args)
		{
			int dot = args [0].LastIndexOf ('.');
			Type type = GameType (args [0].Substring (0, dot));
			string methodName = args [0].Substring (dot + 1);
			object target = EngineHost.Objects.SelectMany (o => o.GetComponents<Component> ()).FirstOrDefault (c => type.IsInstanceOfType (c));
			if (target == null) {
				// A MonoSingleton makes its own instance where the scene has none.
				var instance = type.GetProperty ("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
				target = instance != null ? instance.GetValue (null) : null;
			}
			if (target == null)
				throw new InvalidOperationException ("no " + type.Name + " in scene " + Application.loadedLevelName);
			string[] values = args.Skip (1).ToArray ();
			// The first public instance method with that name and argument count; overloads with
			// equal counts are not told apart by type.
			MethodInfo method = type.GetMethods (BindingFlags.Public | BindingFlags.Instance)
				.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length == values.Length);
			if (method == null)
				throw new InvalidOperationException ("no method " + type.Name + "." + methodName + " with " + values.Length + " arguments");
			// Arguments are converted before any frame runs, so a bad value or a missing object
			// fails the command without stepping the engine.
			object[] parameters = method.GetParameters ().Select ((p, i) => Parse (values [i], p.ParameterType)).ToArray ();
			return () => {
				try {
					method.Invoke (target, parameters);
				} catch (TargetInvocationException e) {
					// Rethrows the script's own exception with its original stack, so its message
					// is what surfaces instead of the reflection wrapper's.
					ExceptionDispatchInfo.Throw (e.InnerException);
				}
			};
		}

		static object Parse (string value, Type type)
		{
			// Strings pass through, enums ignore case, GameObject and Component parameters are
			// looked up in the scene by name, and anything else goes through Convert with
			// invariant culture, for example "2" to int or "true" to bool.
			if (type == typeof(string))
				return value;
			if (type.IsEnum)
				return Enum.Parse (type, value, true);
			if (type == typeof(GameObject))
				return Find (value);
			if (typeof(Component).IsAssignableFrom (type))
				return Component (Find (value), type);
			return Convert.ChangeType (value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>Sends a pointer event to the first object up from the named one that handles it.</summary>
		static void Pointer<T> (string name, Action<T, PointerEventData> send) where T : class
		{
			GameObject go = Find (name);
			if (!go.activeInHierarchy)
				return;
			var data = new PointerEventData (null) { position = new Vector2 (go.transform.position.x, go.transform.position.y) };
			// Walks from the object up through its parents and stops at the first level that has
			// any T, so a label child with no handler passes the event to its parent.
			for (Transform t = go.transform; t != null; t = t.parent) {
				var handlers = t.GetComponents<T> ();
				if (handlers.Length == 0)
					continue;
				foreach (var handler in handlers)
					if (!(handler is Behaviour b) || b.enabled)
						send (handler, data);
				return;
			}
		}

		/// <summary>What the physics would do where two colliders meet.</summary>
		static void Touch (string tag, string with)
		{
			var controller = EngineHost.Objects.Select (o => o.GetComponent<PlayerController> ()).FirstOrDefault (c => c != null);
			if (controller == null)
				throw new InvalidOperationException ("no hero in scene " + Application.loadedLevelName);
			GameObject hero = controller.gameObject;
			// The first side is the active tagged object nearest the hero; the second is the hero
			// itself or the active object with the other tag nearest the first side. With the same
			// tag twice, the second side is the first object again, at distance zero.
			GameObject a = Nearest (tag, hero.transform.position);
			GameObject b = with == null ? hero : Nearest (with, a.transform.position);
			Collider2D colliderA = a.GetComponentInChildren<Collider2D> ();
			Collider2D colliderB = b.GetComponentInChildren<Collider2D> ();
			bool trigger = colliderA.isTrigger || colliderB.isTrigger;
			// Both sides are told within one frame, each given the other's collider or a
			// Collision2D around it; the hero's position is read only after that frame.
			Frames (0, () => {
				if (trigger) {
					a.SendMessage ("OnTriggerEnter2D", colliderB);
					b.SendMessage ("OnTriggerEnter2D", colliderA);
				} else {
					a.SendMessage ("OnCollisionEnter2D", new Collision2D (colliderB));
					b.SendMessage ("OnCollisionEnter2D", new Collision2D (colliderA));
				}
			});
			Vector3 p = hero.transform.position;
			Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "touch: {0} meets {1} ({2}); hero at ({3:0.00}, {4:0.00})",
				a.name, b.name, trigger ? "trigger" : "collision", p.x, p.y));
		}

		static GameObject Nearest (string tag, Vector3 from)
		{
			var nearest = EngineHost.Objects.Where (o => o.activeInHierarchy && o.CompareTag (tag))
				.OrderBy (o => (o.transform.position - from).magnitude).FirstOrDefault ();
			if (nearest == null)
				throw new InvalidOperationException ("no active object tagged " + tag);
			return nearest;
		}

		static void Show ()
		{
			Console.WriteLine ("scene: " + Application.loadedLevelName);
			// Active objects with an enabled Text, each printed with its path, in scene order.
			foreach (var go in EngineHost.Objects.Where (o => o.activeInHierarchy)) {
				var text = go.GetComponent<Text> ();
				if (text != null && text.enabled)
					Console.WriteLine (PathOf (go.transform) + ": " + text.text);
			}
		}

		static void Record (string id)
		{
			// With no database open yet, the record counts as missing.
			var record = DateBase.db == null ? null : DateBase.db.SelectKey<DateBase.Date> ("dates", id);
			if (record == null) {
				Console.WriteLine ("record " + id + ": none");
				return;
			}
			// Every field except ID, as key and value; bools are printed in lowercase and other
			// values in invariant culture, e.g. "record levels: 1_isUnlock true, 1_gold 12".
			Console.WriteLine ("record " + id + ": " + string.Join (", ", record.Where (p => p.Key != "ID")
				.Select (p => p.Key + " " + (p.Value is bool v ? (v ? "true" : "false") : Convert.ToString (p.Value, CultureInfo.InvariantCulture)))));
		}
	}
}
