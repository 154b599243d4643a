/*
 * Tracks the ice rune trace filled by child point triggers as an Animator state; IceAttack spawns
 * the projectile and Killself hides the panel, freeing the player's spell lock.
 */
using UnityEngine;

public class ice_path : MonoBehaviour {
	public bool[] point;
	public bool fail;
	public Animator anim;
	public GameObject ice_attack;
	public GameObject player;
	
	public void Start(){
		for (int i=0; i<point.Length; i++) {
			point[i] = false;
		}
		fail = false;
		anim = GetComponent<Animator> ();
		player = GameObject.Find ("Rachel");
	}
	
	void FixedUpdate()
	{
		// Highest point reached wins; point[1] to point[7] each map to their own state, fail to 8.
		if (fail) {
			anim.SetInteger ("state", 8);
		} else if (point [7]) {
			anim.SetInteger ("state", 7);
		} else if (point [6]) {
			anim.SetInteger ("state", 6);
		} else if (point [5]) {
			anim.SetInteger ("state", 5);
		} else if (point [4]) {
			anim.SetInteger ("state", 4);
		} else if (point [3]) {
			anim.SetInteger ("state", 3);
		} else if (point [2]) {
			anim.SetInteger ("state", 2);
		} else if (point [1]) {
			anim.SetInteger ("state", 1);
		} else {
			anim.SetInteger ("state", 0);
		}
	}

	public void Killself()
	{
		gameObject.SetActive (false);
		player.GetComponent<player_controler> ().attacked = false;
	}

	public void IceAttack()
	{
		// Spawns two units above the player, regardless of facing.
		Instantiate (ice_attack, new Vector3 (player.transform.position.x, player.transform.position.y + 2, -1), transform.rotation);
	}
}
