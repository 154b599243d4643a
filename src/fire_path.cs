/*
 * Tracks the fire rune trace filled by child point triggers and turns it into an Animator state;
 * Killself hides the panel and frees the player's spell lock.
 */
using UnityEngine;

public class fire_path : MonoBehaviour
{
		public bool[] point;
		public bool fail;
		public Animator anim;
		public GameObject fire_attack;
		public GameObject player;

		public void Start ()
		{
				for (int i=0; i<point.Length; i++) {
						point [i] = false;
				}
				fail = false;
				anim = GetComponent<Animator> ();
				player = GameObject.Find ("Rachel");
		}

		void FixedUpdate ()
		{
				// Highest point reached wins; indices 3 and 5 have no state, so reaching point[3]
				// still shows 2.
				if (fail) {
						anim.SetInteger ("state", 6);
				} else if (point [7]) {
						anim.SetInteger ("state", 5);
				} else if (point [6]) {
						anim.SetInteger ("state", 4);
				} else if (point [4]) {
						anim.SetInteger ("state", 3);
				} else if (point [2]) {
						anim.SetInteger ("state", 2);
				} else if (point [1]) {
						anim.SetInteger ("state", 1);
				} else {
						anim.SetInteger ("state", 0);
				}
		}

		public void Killself ()
		{
				gameObject.SetActive (false);
				player.GetComponent<player_controler> ().attacked = false;
		}

		public void FireAttack ()
		{
				// Two units ahead on the facing side: player x 5 with scale x -1 gives x 3.
				Instantiate (fire_attack, new Vector3 (player.transform.position.x + player.transform.localScale.x * 2, player.transform.position.y, -1), transform.rotation);
		}
}
