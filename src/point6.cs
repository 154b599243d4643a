/*
 * Sets the last thunder point[5] when the brush enters after point[4]; any other entering
 * collider, brush or not, fails the trace.
 */
using UnityEngine;

public class point6 : MonoBehaviour {

		public thunder_path thunder;
		
		// Use this for initialization
		void Start () {
				thunder = GetComponentInParent<thunder_path> ();
		}
		
		void OnTriggerEnter2D(Collider2D other){
				if (other.gameObject.tag == "brush" && thunder.point[4]) {
						thunder.point[5] = true;
				}
				else
				{
						thunder.fail = true;
				}
		}
}
