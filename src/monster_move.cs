/*
 * Walks a ground monster toward the player along x each frame and mirrors its sprite; Freeze halts
 * horizontal motion and animation for 3 seconds, counted down in Update.
 */
using UnityEngine;

public class monster_move : MonoBehaviour
{
		public float speed;
		public float jumpHeight;
		public Animator ani;
		private player_controler player;
		public GameObject grounded;
		public bool isGrounded;
		public float freeze;

		private int dir;
		// Use this for initialization
		void Start ()
		{
				player = FindObjectOfType<player_controler> ();
				freeze = -1;
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (freeze >= 0) {
						freeze -= Time.deltaTime;
				}
				isGrounded = grounded.GetComponent<ground_check> ().isGrounded;
				if (ani.enabled == false && freeze < 0) {
						ani.enabled = true;
				}
				// freeze counts down from 3 to below 0 before chasing resumes; another Freeze
				// mid-count restarts it at 3.
				if (freeze < 0) {
						if (player.transform.position.x > transform.position.x) {
								dir = 1;
						}
						if (player.transform.position.x < transform.position.x) {
								dir = -1;
						}
						// dir starts at 0 and keeps its last value when x positions match, so the
						// monster keeps walking past an equal x.
						if (dir != 0) {
								transform.localScale = new Vector3(-dir, transform.localScale.y, 1);
						}
						transform.GetComponent<Rigidbody2D>().velocity = new Vector2(dir * speed, transform.GetComponent<Rigidbody2D>().velocity.y);
						ani.SetBool ("isHurted", false);
				}
		}

		public void Freeze ()
		{
				freeze = 3f;
				// Only x velocity is stopped, so gravity and falls still act.
				transform.GetComponent<Rigidbody2D>().velocity = new Vector2(0, transform.GetComponent<Rigidbody2D>().velocity.y);
				ani.enabled = false;
		}
}
