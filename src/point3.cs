/*
 * Sets thunder point[2] when the brush enters after point[1]; any other entering collider, brush
 * or not, fails the trace.
 */
using UnityEngine;

public class point3 : MonoBehaviour {

		public thunder_path thunder;
		
		// Use this for initialization
		void Start () {
				thunder = GetComponentInParent<thunder_path> ();
		}
		
		void OnTriggerEnter2D(Collider2D other){
				if (other.gameObject.tag == "brush" && thunder.point[1]) {
						thunder.point[2] = true;
				}
				else
				{
						thunder.fail = true;
				}
		}
}
