/*
 * Sets point[5] when the brush enters after point[4]; any other entry, brush or not, fails the
 * fire trace.
 */
using UnityEngine;

public class fire_point6 : MonoBehaviour
{
		public fire_path fire;

		// Use this for initialization
		void Start ()
		{
				fire = GetComponentInParent<fire_path> ();
		}
	
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.gameObject.tag == "brush" && fire.point [4]) {
						fire.point [5] = true;
				} else {
						fire.fail = true;
				}
		}
}
