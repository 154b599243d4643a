/*
 * Sets point[6] when the brush enters after point[5]; any other entering collider fails the ice
 * trace.
 */
using UnityEngine;

public class ice_point7 : MonoBehaviour {
	
	public ice_path ice;
	
	// Use this for initialization
	void Start () {
		ice = GetComponentInParent<ice_path> ();
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "brush" && ice.point[5]) {
			ice.point[6] = true;
		}
		else
		{
			ice.fail = true;
		}
	}
}
