// Stands in for the Unity engine's Animator: it keeps the parameters and fires the animation
// events of the game's clips. Leaves out the clips' art, blending and transitions: the host
// declares each clip as a value of the integer parameter "state", a length and its events.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();
		private readonly Dictionary<int, (float length, string[] events)> clips = new Dictionary<int, (float, string[])> ();
		private int state;
		private float held;
		private bool fired;

		public void SetInteger (string name, int value)
		{
			parameters[name] = value;
		}

		public void SetBool (string name, bool value)
		{
			parameters[name] = value;
		}

		/// <summary>Once "state" has held this value for length seconds, the events are called in turn.</summary>
		public void AddClip (int stateValue, float length, params string[] events)
		{
			clips[stateValue] = (length, events);
		}

		/// <summary>Runs each frame while enabled on an active object, so a disabled Animator is paused.</summary>
		internal void Advance ()
		{
			int now = parameters.TryGetValue ("state", out object value) ? (int)value : 0;
			if (now != state) {
				state = now;
				held = 0;
				fired = false;
			}
			held += Time.deltaTime;
			if (!fired && clips.TryGetValue (state, out var clip) && held + 0.001f >= clip.length) {
				fired = true;
				foreach (string method in clip.events) {
					Engine.Send (gameObject, method);
				}
			}
		}
	}
}
