/*
 * Moves the player from input each physics step and starts one spell at a time through the canvas;
 * attacked blocks new spells until a spell panel's Killself clears it.
 */
using UnityEngine;

public class player_controler : MonoBehaviour
{
		public float speed;
		public float jumpHeight;
		public Canvas_controler canvas;
		public Animator ani;
		public GameObject grounded;
		public bool isGrounded;
		public bool attacked;

		// Use this for initialization
		void Start ()
		{

		}

		// Update is called once per frame
		void Update ()
		{

		}

		void FixedUpdate ()
		{
				if (Input.GetAxisRaw ("Horizontal") != 0) {
						transform.localScale = new Vector3 (Input.GetAxisRaw ("Horizontal"), transform.localScale.y, 1);
				}
				transform.GetComponent<Rigidbody2D>().velocity = new Vector2(Input.GetAxisRaw ("Horizontal") * speed, transform.GetComponent<Rigidbody2D>().velocity.y);
				isGrounded = grounded.GetComponent<ground_check>().isGrounded;
				if (isGrounded) {
						// Force is added every grounded step while Vertical is held and scales
						// with its raw value, so down pushes downward.
						transform.GetComponent<Rigidbody2D>().AddForce (Vector2.up * jumpHeight * Input.GetAxisRaw ("Vertical"));
				}

				// Thunder wins over fire, then ice, when several are held at once.
				if (Input.GetAxisRaw("thunder")>0 && !attacked) {
						attacked = true;
						canvas.Thunder();
				}
				else if(Input.GetAxisRaw("fire")>0 && !attacked) {
						attacked = true;
						canvas.Fire();
				}
				else if(Input.GetAxisRaw("ice")>0 && !attacked) {
						attacked = true;
						canvas.Ice();
				}
				ani.SetBool ("isGrounded", isGrounded);
				ani.SetInteger ("speed", (int)GetComponent<Rigidbody2D>().velocity.x);
				ani.SetBool ("attacked", attacked);
		}
}
