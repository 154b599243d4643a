// Stands in for the Unity engine's movie, sound and UI image: placeholders that keep time and
// state. Leaves out decoding, drawing and sound output.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public sealed class AudioClip : Object
	{
	}

	public sealed class MovieTexture : Texture
	{
		/// <summary>How long the clip plays, in seconds.</summary>
		public float length;
		public AudioClip audioClip;
		private bool playing;
		private float started;

		public bool isPlaying {
			get { return playing && Time.time - started < length; }
		}

		public void Play ()
		{
			playing = true;
			started = Time.time;
		}

		public void Stop ()
		{
			playing = false;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = clip != null;
		}
	}
}

namespace UnityEngine.UI
{
	public class RawImage : Behaviour
	{
		public Texture texture;
	}
}
