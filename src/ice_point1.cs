/*
 * Starts the ice trace: the brush entering sets point[0], with no order check or failure.
 */
using UnityEngine;

public class ice_point1 : MonoBehaviour {
	public ice_path ice;
	
	// Use this for initialization
	void Start () {
		ice = GetComponentInParent<ice_path> ();
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "brush")
		{
			ice.point[0] = true; 
		}
	}
}
