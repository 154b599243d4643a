using UnityEngine;

/// <summary>
/// Parallax: each layer moves by a share of the camera offset, so "far" (0.9) trails the camera
/// most and "near" (0.5) least.
/// </summary>
public class background_move : MonoBehaviour
{
		private Vector3 center;
		private Vector3 difference;
		// Use this for initialization
		void Start ()
		{
				center = Camera.main.transform.position;
		}
		
		void FixedUpdate ()
		{
				// Offset from where the camera began; e.g. camera moved +10 in x gives difference.x
				// = -10, so "far" sits at x = 9.
				difference = center - Camera.main.transform.position;
				if (name == "far") {
						transform.position = new Vector3 (0, 0, 10) - difference * 0.9f;
				}
				if (name == "mid") {
						transform.position = new Vector3 (0, 0, 5) - difference * 0.8f;
				}
				if (name == "near") {
						transform.position = new Vector3 (0, 0, 2) - difference * 0.5f;
				}
		}
}
