/*
 * Sets point[2] when the brush enters after point[1]; any other entering collider fails the ice
 * trace.
 */
using UnityEngine;

public class ice_point3 : MonoBehaviour {
	
	public ice_path ice;
	
	// Use this for initialization
	void Start () {
		ice = GetComponentInParent<ice_path> ();
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "brush" && ice.point[1]) {
			ice.point[2] = true;
		}
		else
		{
			ice.fail = true;
		}
	}
}
