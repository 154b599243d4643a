/*
 * Sets point[1] when the brush enters after point[0]; any other entering collider fails the ice
 * trace.
 */
using UnityEngine;

public class ice_point2 : MonoBehaviour {
	
	public ice_path ice;
	
	// Use this for initialization
	void Start () {
		ice = GetComponentInParent<ice_path> ();
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "brush" && ice.point[0]) {
			ice.point[1] = true;
		}
		else
		{
			ice.fail = true;
		}
	}
}
