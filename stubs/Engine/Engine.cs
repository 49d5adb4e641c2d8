// Stand-in for the Unity player's runtime (not a Unity API): the frame loop and its messages, timers,
// coroutines, Instantiate and Destroy, and scene loading. Unity would fill each script's serialized fields from
// the scene file; there are no scene files, so a loaded scene gets one GameObject per script of its table and
// every serialized field still null gets a blank placeholder (see ../../../shared/DESIGN.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The scenes in build order, each with the names of the scripts that stand in it.</summary>
		public static List<(string name, string[] scripts)> Scenes = new List<(string, string[])>();
		/// <summary>Where the scripts' types are looked up by name.</summary>
		public static Assembly ScriptAssembly;
		/// <summary>Where Debug.Log, print and the engine's own lines go.</summary>
		public static TextWriter Output = Console.Out;
		/// <summary>The exceptions that scripts threw, printed once each.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public const float FrameTime = 1f / 30f;
		public const int ArrayLength = 10;
		/// <summary>The length that the scene gave an array field ("Type.field"), where a job needs more than ArrayLength.</summary>
		public static Dictionary<string, int> ArraySizes = new Dictionary<string, int>();
		/// <summary>Sets what the loaded scene (by name) held beyond the blanks, before its scripts wake.</summary>
		public static Action<string> SceneLoaded;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly Dictionary<Type, MonoBehaviour> sceneScripts = new Dictionary<Type, MonoBehaviour>();
		static readonly Dictionary<(Type, string), MonoBehaviour> blankScripts = new Dictionary<(Type, string), MonoBehaviour>();
		static readonly List<(Action action, float at, int frame)> later = new List<(Action, float, int)>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
		static readonly HashSet<string> printed = new HashSet<string>();
		static bool loading;
		static int placeholderSlot;
		static object pendingScene;

		public static int LoadedLevel { get; private set; } = -1;
		public static string LoadedLevelName => LoadedLevel < 0 ? "" : Scenes[LoadedLevel].name;

		public static void Log(object message) => Output.WriteLine(message);

		// ---------------- messages ----------------

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static MethodInfo Method(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out var m)) return m;
			for (Type x = t; x != null && m == null; x = x.BaseType)
				m = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length <= 1);
			return methods[(t, name)] = m;
		}

		/// <summary>Sends a message as Unity does: an exception is printed with its stack and the loop goes on.</summary>
		internal static object Call(MonoBehaviour mb, string name, params object[] args)
		{
			var m = Method(mb.GetType(), name);
			if (m == null) return null;
			try
			{
				object r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args.Length > 0 ? args : new object[] { null });
				if (r is IEnumerator e && name is "Start" or "Awake" or "OnEnable") StartCoroutine(mb, e);
				return r;
			}
			catch (TargetInvocationException ex) { Report(ex.InnerException, mb.GetType().Name + "." + name); }
			return null;
		}

		static void Report(Exception ex, string where)
		{
			Errors.Add(ex);
			string key = where + ex.GetType() + ex.Message + ex.StackTrace?.Split('\n')[0];
			if (printed.Add(key)) Log($"Exception in {where}: {ex.GetType().Name}: {ex.Message}\n{ex.StackTrace}");
		}

		static bool Live(MonoBehaviour mb) => !mb.destroyed && !mb.dormant && mb.enabled && mb.gameObject.activeInHierarchy;

		internal static void Added(Component c)
		{
			if (c is not MonoBehaviour mb) return;
			behaviours.Add(mb);
			if (!loading && mb.gameObject.activeInHierarchy) Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (mb.dormant) return;
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
			if (Live(mb)) Call(mb, "OnEnable");
		}

		internal static void ActiveChanged(GameObject go, bool active)
		{
			foreach (var mb in go.GetComponentsInChildren(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToList())
			{
				if (active && mb.gameObject.activeInHierarchy) Wake(mb);
				else if (!active && mb.awoken && mb.enabled) Call(mb, "OnDisable");
			}
		}

		internal static void EnabledChanged(MonoBehaviour mb, bool enabled)
		{
			if (enabled) Wake(mb); else Call(mb, "OnDisable");
		}

		public static void Broadcast(string method, params object[] args)
		{
			foreach (var mb in behaviours.ToList()) if (mb.awoken && !mb.destroyed) Call(mb, method, args);
		}

		// ---------------- timers and coroutines ----------------

		/// <summary>Runs the action on a later frame, once the delay (in real time) has passed.</summary>
		public static void Later(Action action, float delaySeconds = 0f) => later.Add((action, Time.realtimeSinceStartup + delaySeconds, Time.frameCount));

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			var c = new Coroutine(mb, routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}
		internal static void StopCoroutine(MonoBehaviour mb, object which)
		{
			foreach (var c in coroutines.Where(c => c.owner == mb))
				if (which == null || which == (object)c)
					c.done = true;
		}

		static void Advance(Coroutine c)
		{
			while (!c.done)
			{
				if (c.stack.Count == 0) { c.done = true; return; }
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { Report(ex, c.owner.GetType().Name + " coroutine"); c.done = true; return; }
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
				if (y is Coroutine other) { c.waiting = other; return; }
				c.waiting = y;
				return;
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (var c in coroutines.ToList())
			{
				if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
				bool eof = c.waiting is WaitForEndOfFrame;
				if (eof != endOfFrame) continue;
				if (c.waiting is Coroutine other && !other.done) continue;
				if (c.waiting is WWW www && !www.isDone) continue;
				Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---------------- the frame ----------------

		/// <summary>Runs one frame: a pending scene load, Start, Update, timers, coroutines, LateUpdate, destroys.</summary>
		public static void Step()
		{
			if (pendingScene != null) LoadNow();
			foreach (var mb in behaviours.ToList())
				if (!mb.started && mb.awoken && Live(mb)) { mb.started = true; Call(mb, "Start"); }
			foreach (var mb in behaviours.ToList())
				if (mb.started && Live(mb)) Call(mb, "Update");
			foreach (var l in later.ToList())
				if (l.at <= Time.realtimeSinceStartup && l.frame < Time.frameCount)
				{
					later.Remove(l);
					try { l.action(); } catch (Exception ex) { Report(ex, "callback"); }
				}
			RunCoroutines(false);
			foreach (var mb in behaviours.ToList())
				if (mb.started && Live(mb)) Call(mb, "LateUpdate");
			RunCoroutines(true);
			foreach (var d in toDestroy.ToList())
				if (d.at <= Time.time) { toDestroy.Remove(d); DestroyNow(d.obj); }
			Input.EndFrame();
			Time.Advance(FrameTime);
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds; t += FrameTime) Step();
		}

		// ---------------- objects ----------------

		internal static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null)) return;
			toDestroy.Add((obj, Time.time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (var t in go.transform.Walk().Reverse().ToList())
				{
					foreach (var c in t.gameObject.components) Drop(c);
					t.gameObject.destroyed = true;
					objects.Remove(t.gameObject);
				}
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (obj is Transform tr) DestroyNow(tr.gameObject);
			else if (obj is Component c) { Drop(c); c.gameObject.components.Remove(c); }
			else obj.destroyed = true;
		}

		static void Drop(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
				if (mb.awoken) Call(mb, "OnDestroy");
				behaviours.Remove(mb);
			}
			c.destroyed = true;
		}

		internal static IEnumerable<Object> FindObjects(Type t) =>
			objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components).Where(c => !c.destroyed && t.IsInstanceOfType(c));

		/// <summary>Finds an object by its path from a root ("ControlMenu/buttonPlay") or by its name.</summary>
		public static GameObject Find(string path, bool activeOnly = false)
		{
			var live = objects.Where(o => !o.destroyed && (!activeOnly || o.activeInHierarchy)).ToList();
			string first = path.TrimStart('/').Split('/')[0], rest = path.TrimStart('/').Substring(first.Length).TrimStart('/');
			foreach (var root in live.Where(o => o.transform.parent == null && o.name == first))
			{
				var t = rest.Length == 0 ? root.transform : root.transform.Find(rest);
				if (t != null && (!activeOnly || t.gameObject.activeInHierarchy)) return t.gameObject;
			}
			return path.Contains('/') ? null : live.FirstOrDefault(o => o.name == path);
		}

		/// <summary>Instantiate: clones an object with its components and children; references inside the copy point at the copy.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			if (original is not GameObject && original is not Component)
				return original.ShallowCopy();
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			bool wasLoading = loading;
			loading = true;
			GameObject copy = CopyTree(src, map);
			foreach (var pair in map.ToList())
				if (pair.Value is Component c && c is not Transform) Remap(c, map);
			loading = wasLoading;
			copy.transform.SetParent(parent, false);
			if (position.HasValue) copy.transform.position = position.Value;
			else if (parent == null) copy.transform.localPosition = src.transform.position;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (copy.activeInHierarchy && !loading)
				foreach (var mb in copy.GetComponentsInChildren(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToList()) Wake(mb);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name.EndsWith("(Clone)") || map.Count > 0 ? src.name : src.name + "(Clone)")
			{ tag = src.tag, layer = src.layer, activeSelfFlag = src.activeSelfFlag };
			map[src] = go;
			var t = go.transform;
			t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
			map[src.transform] = t;
			foreach (var c in src.components.Skip(1).Where(c => !c.destroyed))
			{
				var cc = (Component)c.ShallowCopy();
				if (cc is MonoBehaviour mb) { mb.awoken = false; mb.started = false; mb.dormant = false; }
				go.Attach(cc);
				map[c] = cc;
				if (cc is MonoBehaviour) behaviours.Add((MonoBehaviour)cc);
			}
			foreach (var child in src.transform.children.Where(c => !c.destroyed).ToList())
				CopyTree(child.gameObject, map).transform.SetParent(t, false);
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			foreach (var f in Fields(c.GetType(), typeof(Component)))
			{
				object v = f.GetValue(c);
				if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
				else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
				{
					var na = (Array)a.Clone();
					for (int i = 0; i < na.Length; i++)
						if (na.GetValue(i) is Object e && map.TryGetValue(e, out var ne)) na.SetValue(ne, i);
					f.SetValue(c, na);
				}
			}
		}

		static IEnumerable<FieldInfo> Fields(Type t, Type stop)
		{
			for (; t != null && t != stop && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		// ---------------- scenes ----------------

		internal static void RequestLoad(object scene) => pendingScene = scene;

		/// <summary>Loads a scene by name or build index at once (the player's start); a script's load waits for the next frame.</summary>
		public static void LoadScene(object scene) { pendingScene = scene; LoadNow(); }

		static void LoadNow()
		{
			object scene = pendingScene;
			pendingScene = null;
			int index = scene is int i ? i : Scenes.FindIndex(s => s.name == (string)scene);
			if (index < 0 || index >= Scenes.Count) { Log($"Scene '{scene}' couldn't be loaded: it is not in the scene table"); return; }
			foreach (var go in objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToList()) DestroyNow(go);
			coroutines.RemoveAll(c => c.owner.destroyed);
			toDestroy.Clear();
			sceneScripts.Clear();
			blankScripts.Clear();
			placeholderSlot = 0;
			LoadedLevel = index;
			Log($"[scene] {Scenes[index].name}");
			loading = true;
			var created = new List<MonoBehaviour>();
			foreach (var name in Scenes[index].scripts)
			{
				Type t = ScriptAssembly.GetTypes().FirstOrDefault(x => x.Name == name && typeof(MonoBehaviour).IsAssignableFrom(x))
					?? throw new InvalidOperationException($"scene {Scenes[index].name}: no script {name}");
				var mb = (MonoBehaviour)new GameObject(name).AddComponent(t);
				sceneScripts[t] = mb;
				created.Add(mb);
			}
			foreach (var mb in created) Fill(mb, mb.gameObject, new List<object> { mb });
			SceneLoaded?.Invoke(Scenes[index].name);
			loading = false;
			foreach (var mb in behaviours.ToList()) if (!mb.awoken && mb.gameObject.activeInHierarchy) Wake(mb);
		}

		/// <summary>A component that GetComponent finds missing is added blank, as the scene would have carried it.</summary>
		internal static bool BlankFor(Type t, out Type concrete)
		{
			concrete = t == typeof(Collider) ? typeof(BoxCollider) : t == typeof(Collider2D) ? typeof(BoxCollider2D)
				: t == typeof(Renderer) ? typeof(SpriteRenderer) : t;
			return typeof(Component).IsAssignableFrom(concrete) && !concrete.IsAbstract && concrete != typeof(Transform);
		}

		/// <summary>The scene's one instance of a script that the scene table lists, or null.</summary>
		internal static Component SceneScript(Type t) => sceneScripts.TryGetValue(t, out var mb) && !mb.destroyed ? mb : null;

		internal static Component AddBlank(GameObject go, Type t)
		{
			bool was = loading;
			loading = true;
			var c = go.AddComponent(t);
			if (c is MonoBehaviour mb) Fill(mb, go, new List<object> { mb });
			loading = was;
			if (c is MonoBehaviour m && !loading && go.activeInHierarchy) Wake(m);
			return c;
		}

		/// <summary>Fills each serialized field that is still null with a blank placeholder, the same way for every script.</summary>
		static void Fill(object owner, GameObject host, List<object> chain)
		{
			foreach (var f in Fields(owner.GetType(), typeof(Component)))
			{
				if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute))) continue;
				if (!f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
				object v = f.GetValue(owner);
				if (v is Array a && !a.GetType().GetElementType().IsValueType)
				{
					// An array that the script sized holds the scene's elements.
					for (int i = 0; i < a.Length; i++)
						if (a.GetValue(i) == null) a.SetValue(Blank(a.GetType().GetElementType(), f.Name + i, host, chain, false), i);
					continue;
				}
				if (v != null && !(v is Object o && !o)) continue;
				int length = f.FieldType.IsArray ? ArraySizes.GetValueOrDefault(owner.GetType().Name + "." + f.Name, ArrayLength) : ArrayLength;
				object made = Blank(f.FieldType, f.Name, host, chain, true, length);
				if (made != null) f.SetValue(owner, made);
			}
		}

		static object Blank(Type t, string name, GameObject host, List<object> chain, bool shared = true, int length = ArrayLength)
		{
			if (t == typeof(string)) return "";
			if (t.IsArray)
			{
				Type e = t.GetElementType();
				var a = Array.CreateInstance(e, length);
				if (!e.IsValueType)
					for (int i = 0; i < a.Length; i++) a.SetValue(Blank(e, name + i, host, chain, false), i);
				return a;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
			if (t == typeof(GameObject)) return Placeholder(name, host).gameObject;
			if (typeof(Component).IsAssignableFrom(t))
			{
				if (sceneScripts.TryGetValue(t, out var scene)) return scene;
				if (shared && blankScripts.TryGetValue((t, name), out var blank)) return blank;
				if (t == typeof(Transform)) return Placeholder(name, host);
				if (!BlankFor(t, out Type concrete)) return null;
				// The placeholder's own collider is the one a collider field names. A particle emitter is an effect that the
				// scripts move onto what was hit; Unity never hits it.
				GameObject ph = Placeholder(name, host, concrete != typeof(ParticleEmitter)).gameObject;
				var c = ph.GetComponents<Component>().FirstOrDefault(x => x.GetType() == concrete) ?? ph.AddComponent(concrete);
				if (c is MonoBehaviour mb)
				{
					// A script that the scene table doesn't list is a prefab or a part: one blank of it stands for each
					// field name, shared by the fields so named, and it gets no messages until Instantiate makes
					// a live copy of it.
					mb.dormant = true;
					if (shared) blankScripts[(t, name)] = mb;
					Fill(mb, mb.gameObject, chain);
				}
				return c;
			}
			if (typeof(Object).IsAssignableFrom(t))
				return t.IsAbstract ? null : (Object)Activator.CreateInstance(t, true);
			if (t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute)) && (t.Namespace == null || t.Namespace == "UnityEngine")
				&& t.GetConstructor(Type.EmptyTypes) != null && !chain.Any(x => x.GetType() == t))
			{
				object o = Activator.CreateInstance(t);
				chain.Add(o);
				Fill(o, host, chain);
				chain.RemoveAt(chain.Count - 1);
				return o;
			}
			return null;
		}

		/// <summary>A new child object named after the field, at a position of its own, with a collider to hit-test.</summary>
		static Transform Placeholder(string name, GameObject host, bool hit = true)
		{
			var go = new GameObject(name);
			int k = placeholderSlot++;
			go.transform.SetParent(host.transform, false);
			go.transform.position = new Vector3(1000 + 3 * (k % 300), 1000 + 3 * (k / 300), 0);
			if (hit) go.AddComponent<BoxCollider>();
			return go.transform;
		}

		/// <summary>Clears every object and timer: a fresh start of the player in the same process.</summary>
		public static void Reset()
		{
			foreach (var go in objects.Where(o => o.transform.parent == null).ToList()) DestroyNow(go);
			objects.Clear(); behaviours.Clear(); sceneScripts.Clear(); blankScripts.Clear(); later.Clear();
			coroutines.Clear(); toDestroy.Clear(); printed.Clear(); Errors.Clear();
			pendingScene = null; LoadedLevel = -1;
			Time.Reset(); Input.EndFrame();
		}
	}
}
