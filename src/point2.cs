/*
 * Sets thunder point[1] when the brush enters after point[0]; any other entering collider, brush
 * or not, fails the trace.
 */
using UnityEngine;

public class point2 : MonoBehaviour {

		public thunder_path thunder;
		
		// Use this for initialization
		void Start () {
				thunder = GetComponentInParent<thunder_path> ();
		}
		
		void OnTriggerEnter2D(Collider2D other){
				if (other.gameObject.tag == "brush" && thunder.point[0]) {
						thunder.point[1] = true;
				}
				else
				{
						thunder.fail = true;
				}
		}
}
