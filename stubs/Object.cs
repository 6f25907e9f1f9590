// Stand-in for the Unity engine's scene objects, not the engine: only the members that the
// scripts in src/ call, written from those calls, plus what the host in example/ needs to build a
// scene the way the editor would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// An object that is null or destroyed counts as false, and as equal to null.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		public static bool operator ==(Object a, Object b) => a ? b && ReferenceEquals(a, b) : !b;

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => ReferenceEquals(this, other);

		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) go.Remove();
			else if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else if (!ReferenceEquals(obj, null)) obj.destroyed = true;
		}

		public static void DestroyImmediate(Object obj) => Destroy(obj);

		/// <summary>
		/// Copies the object, its components with their field values and its children into the
		/// scene. References inside the copied hierarchy are pointed at the copies.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = original.Copy(map, null);
			copy.name = original.name + "(Clone)";
			foreach (Object o in map.Values)
			{
				if (!(o is Component c) || c is Transform) continue;
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(c) is Object value && map.TryGetValue(value, out Object mapped)) field.SetValue(c, mapped);
			}
			foreach (Object o in map.Values)
				if (o is Behaviour b && b.enabled) Engine.Send(b, "OnEnable");
			return copy;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		internal bool inScene = true;

		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public Animation animation => (Animation)GetComponent(typeof(Animation));

		public Collider collider => (Collider)GetComponent(typeof(Collider));

		public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));

		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

		/// <summary>Adds a component by its class name, an engine class or a script.</summary>
		public Component AddComponent(string className)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(className) ?? assembly.GetType("UnityEngine." + className);
				if (type != null && typeof(Component).IsAssignableFrom(type)) return AddComponent(type);
			}
			throw new ArgumentException("No component class named " + className);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (inScene && c is Behaviour b && b.enabled) Engine.Send(b, "OnEnable");
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public Component[] GetComponents(Type type) => components.FindAll(type.IsInstanceOfType).ToArray();

		/// <summary>Finds a scene object by name, or by a "parent/child" path.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject go in Engine.objects)
			{
				if (go.name != path[0]) continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t; i++) t = t.children.Find(child => child.name == path[i]);
				if (t) return t.gameObject;
			}
			return null;
		}

		internal void Collect<T>(List<T> found)
		{
			foreach (Component c in components)
				if (c is T t) found.Add(t);
			foreach (Transform child in transform.children) child.gameObject.Collect(found);
		}

		internal void Remove()
		{
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
			transform.parent = null;
		}

		internal GameObject Copy(Dictionary<Object, Object> map, Transform parent)
		{
			var copy = new GameObject(name) { layer = layer };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component clone = c.Clone();
				clone.gameObject = copy;
				if (clone is Behaviour b) b.started = false;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(map, copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Transform transform => gameObject.transform;

		public Animation animation => gameObject.animation;

		public Collider collider => gameObject.collider;

		public Renderer renderer => gameObject.renderer;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		/// <summary>This object's components of type T and those of all its children.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			gameObject.Collect(found);
			return found.ToArray();
		}

		internal Component Clone() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		internal bool started;

		/// <summary>A change calls the script's OnEnable or OnDisable.</summary>
		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				if (gameObject.inScene) Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box at its transform's position, sized by its localScale.</summary>
	public class BoxCollider : Collider
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}
}
