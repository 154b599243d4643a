/*
 * Sets point[4] when the brush enters after point[3]; any other entry, brush or not, fails the
 * fire trace.
 */
using UnityEngine;

public class fire_point5 : MonoBehaviour
{
		public fire_path fire;

		// Use this for initialization
		void Start ()
		{
				fire = GetComponentInParent<fire_path> ();
		}
	
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.gameObject.tag == "brush" && fire.point [3]) {
						fire.point [4] = true;
				} else {
						fire.fail = true;
				}
		}
}
