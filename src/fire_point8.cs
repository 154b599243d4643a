/*
 * Sets the final point[7] when the brush enters after point[6]; any other entry, brush or not,
 * fails the trace.
 */
using UnityEngine;

public class fire_point8 : MonoBehaviour
{
		public fire_path fire;
		// Use this for initialization
		void Start ()
		{
				fire = GetComponentInParent<fire_path> ();
		}

		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.gameObject.tag == "brush" && fire.point [6]) {
						fire.point [7] = true;
				} else {
						fire.fail = true;
				}
		}
}
