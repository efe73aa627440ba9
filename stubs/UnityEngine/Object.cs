// Stand-in for the Unity engine: objects, game objects and components, plainly done.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool zerstoert;
		internal float zerstoerZeit = -1f;
		internal static List<Object> zuZerstoeren = new List<Object>();

		public static void Destroy(Object obj, float t) {
			if (!obj) return;
			obj.zerstoerZeit = Time.time + t;
			if (!zuZerstoeren.Contains(obj)) zuZerstoeren.Add(obj);
		}

		// Unity's objects compare equal to null once destroyed.
		internal static void f_ZerstoereFaellige() {
			foreach (Object o in zuZerstoeren.ToArray()) {
				if (o.zerstoerZeit > Time.time) continue;
				zuZerstoeren.Remove(o);
				o.zerstoert = true;
				GameObject g = o as GameObject;
				if (g != null) {
					GameObject.alle.Remove(g);
					foreach (Component c in g.komponenten) c.zerstoert = true;
				}
			}
		}

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.zerstoert; }
		public static bool operator ==(Object a, Object b) {
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object {
		internal static List<GameObject> alle = new List<GameObject>();
		internal List<Component> komponenten = new List<Component>();

		/// <summary>
		/// Unlike Unity, no Transform is added here, so a new object starts with no components.
		/// </summary>
		public GameObject(string name) {
			this.name = name;
			alle.Add(this);
		}
		public Component AddComponent(Type typ) {
			// Unity calls Awake when it adds a component, but this stub does not. The first call
			// here is Start, in the next frame.
			Component c = (Component)Activator.CreateInstance(typ);
			c.gameObject = this;
			c.name = name;
			komponenten.Add(c);
			return c;
		}
		public Component GetComponent(Type typ) { return komponenten.Find(c => typ.IsInstanceOfType(c)); }
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool gestartet;
		public Component GetComponent(Type typ) { return gameObject.GetComponent(typ); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// Unity calls Start, Update and OnGUI by name.
		internal void f_Rufe(string methode) {
			MethodInfo m = GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }
}
