using UnityEngine;

/// <summary>
/// Plays the intro movie with its sound on a UI RawImage, then loads scene 1 when it ends or is
/// clicked.
/// </summary>
public class movie : MonoBehaviour {

	public MovieTexture MT;
	private AudioSource aud;
	// Use this for initialization
	void Start () {
		GetComponent<UnityEngine.UI.RawImage>().texture = MT;
		aud = GetComponent<AudioSource> ();
		aud.clip = MT.audioClip;
		MT.Play ();
		aud.Play ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButton (0)) {
			// Stopping is enough to skip: the isPlaying check below then loads the next scene in
			// the same frame.
			MT.Stop();
		}
		if (MT.isPlaying == false) {
			Application.LoadLevel(1);
		}
	}
}
