/*
 * Sets thunder point[3] when the brush enters after point[2]; any other entering collider, brush
 * or not, fails the trace.
 */
using UnityEngine;

public class point4 : MonoBehaviour {

		public thunder_path thunder;
		
		// Use this for initialization
		void Start () {
				thunder = GetComponentInParent<thunder_path> ();
		}
		
		void OnTriggerEnter2D(Collider2D other){
				if (other.gameObject.tag == "brush" && thunder.point[2]) {
						thunder.point[3] = true;
				}
				else
				{
						thunder.fail = true;
				}
		}
}
