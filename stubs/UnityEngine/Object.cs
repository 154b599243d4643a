// Stands in for the Unity engine: objects, components and the scene they live in.
// Leaves out assets, serialization, Awake and OnEnable, and a parent's rotation and scale:
// a child only keeps its offset from its parent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Keeps every object in Engine.objects and its components in a list, looked up by type.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Copies only the prefab's own components, shallowly, and none of its children, so a field
		/// that points into the prefab still points there; Unity clones the whole hierarchy and
		/// redirects such references to the copy.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject (prefab.name + "(Clone)");
			copy.tag = prefab.tag;
			copy.SetActive (prefab.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = prefab.transform.localScale;
			foreach (Component component in prefab.components.Where (c => !(c is Transform))) {
				Component field_values = component.Copy ();
				field_values.gameObject = copy;
				copy.components.Add (field_values);
			}
			return copy;
		}

		/// <summary>
		/// Removes the object and its children at once; Unity destroys them only after the current
		/// frame's updates.
		/// </summary>
		public static void Destroy (Object target)
		{
			GameObject gone = (GameObject)target;
			foreach (GameObject child in Engine.objects.Where (o => o.transform.parent == gone.transform).ToList ()) {
				Destroy (child);
			}
			gone.inScene = false;
			Engine.objects.Remove (gone);
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return Engine.Active<T> ().FirstOrDefault ();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene;

		/// <summary>A prefab is made with inScene false: it only enters the scene as a copy.</summary>
		public GameObject (string name, bool inScene = true)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			if (inScene) {
				this.inScene = true;
				Engine.objects.Add (this);
			}
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T> ();
				if (found != null) {
					return found;
				}
			}
			return default (T);
		}

		internal Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public sealed class Transform : Component
	{
		public Transform parent;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		private Vector3 offset;

		public Vector3 position {
			get { return parent == null ? offset : parent.position + offset; }
			set { offset = parent == null ? value : value - parent.position; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}
}
