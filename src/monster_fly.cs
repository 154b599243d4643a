using UnityEngine;

/// <summary>
/// Flying monster that heads straight at the player in 2D unless frozen.
/// </summary>
public class monster_fly : MonoBehaviour
{
		public float speed;
		public float jumpHeight;
		public Animator ani;
		private player_controler player;
		public GameObject grounded;
		public bool isGrounded;
		public float freeze;

		private Vector2 difference;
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
				// freeze counts down in seconds; negative means the monster is active.
				if (freeze >= 0) {
						freeze -= Time.deltaTime;
				}
				if (ani.enabled == false && freeze < 0) {
						ani.enabled = true;
				}
				// While frozen, velocity is never rewritten, so the monster stays where Freeze stopped it.
				if (freeze < 0) {
						difference = player.transform.position - transform.position;
						// Normalised so speed is the same at any distance; at zero distance the
						// vector stays zero.
						difference.Normalize ();
			    if(difference.x > 0){
						// The sprite faces left by default, so moving right needs x scale -1.
						transform.localScale = new Vector3(-1, transform.localScale.y, 1);
				}
				else{
						transform.localScale = new Vector3(1, transform.localScale.y, 1);
				}
						transform.GetComponent<Rigidbody2D>().velocity = difference * speed;
						ani.SetBool ("isHurted", false);
				}
		}

		/// <summary>
		/// Frozen for 3 seconds with the animation paused.
		/// </summary>
		public void Freeze ()
		{
				freeze = 3f;
				transform.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
				ani.enabled = false;
		}
}
