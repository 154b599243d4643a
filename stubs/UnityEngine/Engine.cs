// Stands in for the Unity engine's player loop, clock, input, camera lookup and level loading.
// Leaves out rendering, sound output, real devices and scene files: the host builds each scene
// in code, sets the input, runs the frames with Engine.Step and loads the level that is asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The loaded scene: every object in it, active or not.</summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		/// <summary>Unloads the scene; the host then builds the next one.</summary>
		public static void Clear ()
		{
			foreach (GameObject o in objects) {
				o.inScene = false;
			}
			objects.Clear ();
			Physics2D.touching.Clear ();
			Application.level = null;
		}

		/// <summary>One frame: Start where due, FixedUpdate, the physics step, Update, animation.</summary>
		public static void Step ()
		{
			List<MonoBehaviour> behaviours = Active<MonoBehaviour> ();
			foreach (MonoBehaviour b in behaviours.Where (Live)) {
				Begin (b);
			}
			foreach (MonoBehaviour b in behaviours.Where (Live)) {
				Call (b, "FixedUpdate");
			}
			Physics2D.Step ();
			foreach (MonoBehaviour b in behaviours.Where (Live)) {
				Call (b, "Update");
			}
			foreach (Animator a in Active<Animator> ().Where (Live)) {
				a.Advance ();
			}
			Time.time += Time.deltaTime;
		}

		internal static List<T> Active<T> ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToList ();
		}

		internal static bool Live (Behaviour b)
		{
			return b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy;
		}

		/// <summary>Calls the method, private or public, on every live behaviour of the object that has it.</summary>
		internal static void Send (GameObject target, string method, params object[] args)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour> ().ToList ().Where (Live)) {
				Call (b, method, args);
			}
		}

		private static void Begin (MonoBehaviour b)
		{
			if (!b.started) {
				b.started = true;
				Invoke (b, "Start");
			}
		}

		private static void Call (MonoBehaviour b, string method, params object[] args)
		{
			Begin (b);
			Invoke (b, method, args);
		}

		private static void Invoke (MonoBehaviour b, string method, object[] args = null)
		{
			var key = (b.GetType (), method);
			if (!methods.TryGetValue (key, out MethodInfo found)) {
				found = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = found;
			}
			found?.Invoke (b, args);
		}
	}

	public static class Time
	{
		/// <summary>The fixed step: every frame runs one FixedUpdate.</summary>
		public static float deltaTime {
			get { return 0.02f; }
		}

		public static float time { get; internal set; }
	}

	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static readonly HashSet<int> buttons = new HashSet<int> ();
		public static Vector3 mousePosition;

		public static float GetAxisRaw (string axisName)
		{
			return axes.TryGetValue (axisName, out float value) ? value : 0;
		}

		public static bool GetMouseButton (int button)
		{
			return buttons.Contains (button);
		}
	}

	public static class Application
	{
		/// <summary>The scene asked for in this frame; the host loads it when the frame ends.</summary>
		public static int? level;

		public static void LoadLevel (int index)
		{
			level = index;
		}
	}

	public sealed class Camera : Behaviour
	{
		public static Camera main {
			get { return Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.tag == "MainCamera")?.GetComponent<Camera> (); }
		}
	}
}
