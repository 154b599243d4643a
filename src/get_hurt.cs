using UnityEngine;

/// <summary>
/// Health and hit handling for the player and monsters; the object's tag picks which hits count.
/// </summary>
public class get_hurt : MonoBehaviour
{
		public float hp;
		public string me;
		public Animator anim;
		public float wudee;
		private GameObject level_manager;

		// Use this for initialization
		void Start ()
		{
				me = tag;
				anim = GetComponent<Animator> ();
				// wudee is a hit cooldown in seconds; negative means the object can be hit again.
				wudee = -1;
				level_manager = GameObject.Find ("LevelManager");
		}
	
		void FixedUpdate ()
		{
				if (wudee >= 0) {
						wudee -= Time.deltaTime;
				}
				// A monster at zero health is removed; the player at zero health restarts from
				// scene 0.
				if (hp <= 0f && me != "Player") {
						killself ();
				}
				
				if (hp <= 0f && me == "Player") {
						Application.LoadLevel(0);
				}
		}

		void OnTriggerEnter2D (Collider2D other)
		{
				if (me == "monster" || me == "fly") {
						// Every hit needs the cooldown expired, so one second passes between hits:
						// fire deals 3, thunder 0.5, ice freezes without damage.
						if (other.gameObject.tag == "fire" && wudee < 0) {
								hp -= 3f;
								// The fire projectile is used up on the first monster it hits.
								Destroy (other.gameObject);
								WuDee ();
						}
						else if (other.gameObject.tag == "ice" && wudee < 0) {
								if(me == "fly")
									GetComponent<monster_fly> ().Freeze();
								else
									GetComponent<monster_move> ().Freeze ();
								WuDee ();
						}
						else if (other.gameObject.tag == "thunder" && wudee < 0) {
								hp -= 0.5f;
								WuDee ();
						}
				} else
						if (me == "Player") {
								if (other.gameObject.tag == "monster" && wudee < 0) {
										hp -= 1;
										WuDee ();
								}
						}
		}

		void WuDee ()
		{
				// Makes the object immune for about one second of physics time.
				wudee = 1f;
		}

		void killself ()
		{
				// The level manager's count is kept in step with monsters still alive; disabled so
				// the physics steps left before the deferred destroy don't count this monster again.
				level_manager.GetComponent<level_manager>().count--;
				enabled = false;
				Destroy (gameObject);
		}
}
