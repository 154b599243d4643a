/*
 * Sets the final point[7] when the brush enters after point[6]; any other entering collider fails
 * the trace.
 */
using UnityEngine;

public class ice_point8 : MonoBehaviour {
	
	public ice_path ice;
	
	// Use this for initialization
	void Start () {
		ice = GetComponentInParent<ice_path> ();
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "brush" && ice.point[6]) {
			ice.point[7] = true;
		}
		else
		{
			ice.fail = true;
		}
	}
}
