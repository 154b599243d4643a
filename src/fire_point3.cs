/*
 * Sets point[2] when the brush enters after point[1]; any other entry, brush or not, fails the
 * fire trace.
 */
using UnityEngine;

public class fire_point3 : MonoBehaviour
{
		public fire_path fire;

		// Use this for initialization
		void Start ()
		{
				fire = GetComponentInParent<fire_path> ();
		}
	
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.gameObject.tag == "brush" && fire.point [1]) {
						fire.point [2] = true;
				} else {
						fire.fail = true;
				}
		}
}
