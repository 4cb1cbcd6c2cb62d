// Stand-in for the Unity engine: the player loop a host drives (scenes, frames, messages, 2D triggers, coroutines, input).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Drawn {
		public string owner;
		public string kind;
		public string text;
		public Rect rect;
	}

	public static class Host {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wake;
		}

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Component> pending = new List<Component>();
		internal static Component current;
		internal static string next;
		static List<Routine> routines = new List<Routine>();
		static List<Collider2D[]> touching = new List<Collider2D[]>();

		public static Action<string> Builder;
		public static string Scene;
		public static List<Drawn> Drawn = new List<Drawn>();

		public static IEnumerable<GameObject> Objects {
			get { return scene; }
		}

		public static void Start(string first) {
			scene.Clear();
			pending.Clear();
			routines.Clear();
			touching.Clear();
			Drawn.Clear();
			Time.time = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Mouse(0, Screen.height, false);
			Touch(0, 0, false);
			Load(first);
		}

		public static GameObject Create(string name, params Type[] types) {
			GameObject go = new GameObject(name);
			foreach (Type t in types) {
				go.AddComponent(t);
			}
			return go;
		}

		public static GameObject Prefab(string name, params Type[] types) {
			GameObject go = new GameObject(name);
			scene.Remove(go);
			foreach (Type t in types) {
				go.AddComponent(t);
			}
			return go;
		}

		public static void Mouse(float x, float y, bool down) {
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.down = down;
		}

		public static void Touch(float x, float y, bool touching) {
			Input.touchCount = touching ? 1 : 0;
			Input.touch.position = new Vector2(x, Screen.height - y);
		}

		public static void Type(string text) {
			GUI.typed = text;
		}

		public static void Frame(float seconds) {
			Time.deltaTime = seconds;
			Time.time += seconds;
			Wake();
			Broadcast("Update");
			Triggers();
			Drawn.Clear();
			Broadcast("OnGUI");
			// Coroutines resume after OnGUI here, whereas Unity resumes yield-null and
			// WaitForSeconds routines after Update and before rendering and OnGUI.
			foreach (Routine r in routines.ToArray()) {
				if (r.owner.destroyed) {
					routines.Remove(r);
				} else if (Time.time >= r.wake) {
					Run(r);
				}
			}
			Input.down = false;
			GUI.typed = null;
			if (next != null) {
				Load(next);
			}
		}

		static void Load(string name) {
			foreach (GameObject go in scene.ToArray()) {
				if (!go.kept) {
					Object.DestroyObject(go);
				}
			}
			next = null;
			Scene = name;
			Builder(name);
			Wake();
		}

		static void Wake() {
			while (pending.Count > 0) {
				Component[] batch = pending.ToArray();
				pending.Clear();
				foreach (Component c in batch) {
					Send(c, "Awake");
				}
				foreach (Component c in batch) {
					Send(c, "Start");
				}
			}
		}

		static void Broadcast(string message) {
			foreach (GameObject go in scene.ToArray()) {
				foreach (Component c in go.components.ToArray()) {
					if (c is Behaviour b && b.enabled && !pending.Contains(c)) {
						Send(c, message);
					}
				}
			}
		}

		static void Send(Component c, string message, params object[] args) {
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || c.destroyed) {
				return;
			}
			current = c;
			try {
				m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			}
		}

		static void Triggers() {
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject go in scene) {
				// Only the first Collider2D of each object takes part here, whereas Unity checks
				// every collider on an object.
				Collider2D c = go.GetComponent<Collider2D>();
				if (c != null && c.enabled) {
					colliders.Add(c);
				}
			}
			List<Collider2D[]> now = new List<Collider2D[]>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Vector3 a = colliders[i].transform.position;
					Vector3 b = colliders[j].transform.position;
					// Two colliders count as overlapping when their positions lie within one unit
					// on both axes, while Unity tests the colliders' actual shapes and sizes.
					if (Math.Abs(a.x - b.x) < 1 && Math.Abs(a.y - b.y) < 1) {
						now.Add(new Collider2D[] { colliders[i], colliders[j] });
					}
				}
			}
			foreach (Collider2D[] p in touching) {
				if (!Has(now, p)) {
					Pair(p, "OnTriggerExit2D");
				}
			}
			foreach (Collider2D[] p in now) {
				if (!Has(touching, p)) {
					Pair(p, "OnTriggerEnter2D");
				}
			}
			touching = now;
		}

		static bool Has(List<Collider2D[]> pairs, Collider2D[] p) {
			return pairs.Exists(q => ReferenceEquals(q[0], p[0]) && ReferenceEquals(q[1], p[1]));
		}

		static void Pair(Collider2D[] p, string message) {
			for (int k = 0; k < 2; k++) {
				foreach (Component c in p[k].gameObject.components.ToArray()) {
					if (c is MonoBehaviour) {
						Send(c, message, p[1 - k]);
					}
				}
			}
		}

		internal static void Run(Routine r) {
			routines.Remove(r);
			current = r.owner;
			try {
				if (!r.body.MoveNext()) {
					return;
				}
			} catch (Exception e) {
				Console.WriteLine(e);
				return;
			}
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.wake = Time.time + (w == null ? 0 : w.seconds);
			routines.Add(r);
		}
	}
}
