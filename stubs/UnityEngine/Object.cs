// Stand-in for the Unity engine (which can't be had here): objects, components and the scene they live in.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>A copy of the object with its children and components, field values and all, named "name(Clone)".</summary>
		public static T Instantiate<T> (T original) where T : Object
		{
			GameObject go = original as GameObject ?? (original as Component).gameObject;
			var map = new Dictionary<object, object> ();
			GameObject copy = go.copyTree (null, map);
			copy.name = go.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component from) copyFields (from, (Component)pair.Value, map);
			return (T)map [original];
		}

		static void copyFields (Component from, Component to, Dictionary<object, object> map)
		{
			// Every instance field below Component is copied, private and non-serializable ones
			// too, and references into the copied tree are redirected through map; Unity's
			// Instantiate copies only serialized fields.
			for (Type t = from.GetType (); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsDefined (typeof(NonCopiedAttribute), false)) continue;
					object v = f.GetValue (from);
					object mapped;
					if (v != null && map.TryGetValue (v, out mapped)) v = mapped;
					f.SetValue (to, v);
				}
		}

		/// <summary>Takes the object out of the scene at the end of the frame.</summary>
		public static void DestroyObject (Object obj)
		{
			if (obj != null) PlayerLoop.toDestroy.Add (obj);
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in PlayerLoop.objects)
				if (go.activeInHierarchy) {
					T c = go.GetComponent<T> ();
					if (c != null) return c;
				}
			return null;
		}
	}

	/// <summary>Fields of the stand-in's own bookkeeping that Instantiate does not copy.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	class NonCopiedAttribute : Attribute { }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) : this (name, true) { }

		GameObject (string name, bool inScene)
		{
			this.name = name;
			components.Add (new Transform ());
			components [0].gameObject = this;
			if (inScene) PlayerLoop.objects.Add (this);
		}

		/// <summary>For the host: an asset (a prefab) that is not itself in the scene.</summary>
		public static GameObject Prefab (string name) { return new GameObject (name, false); }

		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () where T : Object
		{
			foreach (Component c in components)
				if (c is T) return (T)(Object)c;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)addComponent (typeof(T));
		}

		Component addComponent (Type type)
		{
			// No Awake or OnEnable runs here when the component is added, while Unity calls them
			// at once on an active object.
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		/// <summary>Calls the method of that name, public or not, on every behaviour of an active object.</summary>
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.DontRequireReceiver)
		{
			// The default option here is DontRequireReceiver; Unity defaults to RequireReceiver
			// and logs an error rather than throwing when nothing receives the message.
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.call (methodName, value)) received = true;
				}
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException (name + " has no receiver for " + methodName);
		}

		/// <summary>
		/// The name is matched whole here, whereas Unity's GameObject.Find treats a name containing
		/// '/' as a path through the hierarchy.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in PlayerLoop.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		internal GameObject copyTree (Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject (name);
			copy.active = active;
			map [this] = copy;
			map [transform] = copy.transform;
			Transform t = copy.transform;
			t.parentTransform = parent;
			if (parent != null) parent.children.Add (t);
			t.localPosition = transform.localPosition;
			t.localRotation = transform.localRotation;
			t.localScale = transform.localScale;
			for (int i = 1; i < components.Count; i++) map [components [i]] = copy.addComponent (components [i].GetType ());
			foreach (Transform child in transform.children) child.gameObject.copyTree (t, map);
			return copy;
		}
	}

	public class Component : Object
	{
		[NonCopied] internal GameObject go;
		public GameObject gameObject { get { return go; } internal set { go = value; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T> () where T : Object { return go.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonCopied] internal bool started;

		public void Invoke (string methodName, float time)
		{
			PlayerLoop.invokes.Add (new PlayerLoop.Call { target = this, method = methodName, due = PlayerLoop.time + time, order = PlayerLoop.nextOrder++ });
		}

		public void CancelInvoke ()
		{
			PlayerLoop.invokes.RemoveAll (c => c.target == this);
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		/// <summary>Calls a method by name as Unity's messages do; false when the behaviour has none.</summary>
		internal bool call (string methodName, object arg)
		{
			Type type = GetType ();
			string key = type.FullName + "." + methodName;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				for (Type t = type; t != null && m == null; t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == methodName && mi.GetParameters ().Length <= 1) { m = mi; break; }
				methods [key] = m;
			}
			if (m == null) return false;
			try {
				m.Invoke (this, m.GetParameters ().Length == 0 ? null : new object[] { arg });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
			return true;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) { } }

	/// <summary>
	/// The type given is ignored, so AddComponent adds no required components, unlike Unity, which
	/// adds them.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent (Type type) { } }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
}
