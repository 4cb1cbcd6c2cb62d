// Stand-in for the Unity engine: Object, GameObject and the component base classes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// The rotation argument is ignored here, unlike Unity, which gives the copy that rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			foreach (Component c in source.components) {
				copy.Add(c.CopyTo(copy));
			}
			return copy;
		}

		/// <summary>
		/// Removal happens at once and only GameObjects are accepted, since a component fails the
		/// cast, whereas Unity delays destruction to the end of the frame and can destroy a single
		/// component.
		/// </summary>
		public static void DestroyObject(Object obj) {
			if (obj == null) {
				return;
			}
			GameObject go = (GameObject)obj;
			go.destroyed = true;
			foreach (Component c in go.components) {
				c.destroyed = true;
			}
			Host.scene.Remove(go);
		}

		/// <summary>
		/// Only a component is accepted here and a GameObject fails the cast, while Unity accepts
		/// either.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
			((Component)target).gameObject.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object {
			foreach (GameObject go in Host.scene) {
				T c = go.GetComponent<T>();
				if (c != null) {
					return c;
				}
			}
			return null;
		}

		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return this == other as Object;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.go = this;
			Host.scene.Add(this);
		}

		internal Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.go = this;
			Add(c);
			return c;
		}

		internal void Add(Component c) {
			components.Add(c);
			if (Host.scene.Contains(this)) {
				Host.pending.Add(c);
			}
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T t) {
					return t;
				}
			}
			return default(T);
		}

		public Component GetComponent(Type type) {
			foreach (Component c in components) {
				if (type.IsInstanceOfType(c)) {
					return c;
				}
			}
			return null;
		}

		public static GameObject Find(string name) {
			return Host.scene.Find(go => go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.scene.Find(go => go.tag == tag);
		}
	}

	public class Component : Object {
		internal GameObject go;

		public GameObject gameObject {
			get { return go; }
		}

		public Transform transform {
			get { return go.transform; }
		}

		public override string name {
			get { return go.name; }
			set { go.name = value; }
		}

		public T GetComponent<T>() {
			return go.GetComponent<T>();
		}

		internal Component CopyTo(GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.go = owner;
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) {
			Host.Run(new Host.Routine { owner = this, body = routine });
		}
	}
}
