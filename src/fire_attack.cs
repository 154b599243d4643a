/*
 * Moves a fire projectile along x each physics step, toward the player's facing at spawn.
 */
using UnityEngine;

public class fire_attack : MonoBehaviour
{
		public GameObject player;
		public float speed;
		private float dir;
		// Use this for initialization
		void Start ()
		{
				player = GameObject.Find ("Rachel");
				dir = player.transform.localScale.x;
				// The player's x scale gives facing; it mirrors the sprite and signs the velocity.
				transform.localScale = new Vector3 (transform.localScale.x * dir, transform.localScale.y, transform.localScale.z);
		}

		// Update is called once per frame
		void Update ()
		{
	
		}

		void FixedUpdate ()
		{
				transform.position = transform.position + Vector3.right * dir * speed;
		}
}
