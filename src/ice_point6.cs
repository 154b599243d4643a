/*
 * Sets point[5] when the brush enters after point[4]; any other entering collider fails the ice
 * trace.
 */
using UnityEngine;

public class ice_point6 : MonoBehaviour {
	
	public ice_path ice;
	
	// Use this for initialization
	void Start () {
		ice = GetComponentInParent<ice_path> ();
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "brush" && ice.point[4]) {
			ice.point[5] = true;
		}
		else
		{
			ice.fail = true;
		}
	}
}
