/*
 * Starts the thunder trace: the brush entering sets point[0], with no order check, and never
 * fails.
 */
using UnityEngine;

public class point1 : MonoBehaviour {
		public thunder_path thunder;

		// Use this for initialization
		void Start () {
				thunder = GetComponentInParent<thunder_path> ();
		}

		void OnTriggerEnter2D(Collider2D other){
				if(other.gameObject.tag == "brush")
				{
						thunder.point[0] = true; 
				}
		}
}
