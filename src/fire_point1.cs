/*
 * Starts the fire trace: the brush entering sets point[0], with no order check, and never fails.
 */
using UnityEngine;

public class fire_point1 : MonoBehaviour
{
		public fire_path fire;

		// Use this for initialization
		void Start ()
		{
				fire = GetComponentInParent<fire_path> ();
		}
	
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.gameObject.tag == "brush") {
						fire.point [0] = true;
				}
		}
}
